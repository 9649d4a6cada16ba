-- Game.TestModel: the developers' Lua test. NDebugTest's "Lua" menu runs this file again, then
-- TestModel with the function name set in its inspector: the global function of that name runs.
function TestModel(name)
    local f = _G[name]
    if type(f) ~= "function" then
        error("TestModel: no function " .. tostring(name), 0)
    end
    return f()
end
