-- Game.Panel.UIMessionDay: the daily tasks view shows the daily (1) tasks.
local UIMessionDay = {}

function UIMessionDay:OpenPanel(data)
    self.script:Push("_messionType", 1)
end

return UIMessionDay
