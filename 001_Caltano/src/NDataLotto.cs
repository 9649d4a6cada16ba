/*
 * Feeds the lotto screen by pushing texture paths, sprite names, texts and flags for the selected
 * lotto type through Push, and drives two attached widgets. TreeData caches the type from the
 * lotto package, pushes the fixed backgrounds and restarts a once-per-second coroutine that
 * refreshes timers and reruns UpdateLottoAwardInfo. That method picks icons and a title per type
 * and sets the left/right markers. UpdatePriceIcon and UpdatePriceInfo then fill in prices, free
 * states and discount text.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using com.norbelio.common.proto.client;

public class NDataLotto : NTreeLeaf
{
    /// <summary>
    /// Award widget used only for the VIP type, to show the single price as an item. It must be set
    /// before a VIP refresh runs.
    /// </summary>
    public AwardItem m_vipAwardIteml;
    /// <summary>
    /// Free-gold widget: shown only for the normal type, and hidden for the elite, weapon and VIP
    /// types.
    /// </summary>
    public ShowGoldTimeContent m_goldTimeContent;

    /// <summary>
    /// Type shown by the pushed values. It is refreshed from the package only in TreeData, while
    /// the countdown reads the package's type directly.
    /// </summary>
    private LottoType m_lottoType = LottoType.LottoNormalType;

    public NDataLotto() {

    }

    protected override void TreeData(string eventKey, object data)
    {
        NDataLottoPackage lottoPackage = NGlobal.MGame.LottoPackage;
        m_lottoType = NGlobal.MGame.LottoPackage.LottoType;
        UpdateLottoAwardInfo();
        if (lottoPackage.IsExistFirstRmbLotto())
        {
            // The rmb tip texture depends on whether a first paid draw still exists.
            Push("rmb_tip", "UITexture/cj004_1.png");
        }
        else
        {
            Push("rmb_tip", "UITexture/cj004_2.png");
        }
        Push("gold_bg", "UITexture/cj003.png");
        Push("zuanshi_bg", "UITexture/cj004.png");
        Push("rmb_bg", "UITexture/cj005.png");
        Push("weapon_bg", "UITexture/cj006.png");
        // Stopping first keeps only one countdown loop alive when TreeData runs again.
        StopAllCoroutines();
        StartCoroutine(CountdownTimer());
    }

    private void UpdateLottoAwardInfo()
    {
        NDataLottoPackage lottoPackage = NGlobal.MGame.LottoPackage;
        // Each type picks its own icon, quality frame, button sprite and title. Any other type
        // only clears the title and keeps the earlier values.
        if(m_lottoType == LottoType.LottoNormalType)
        {
            Push("stuff_icon", NManagerGame.StuffIconResource("880011"));
            Push("stuff_quality", "c2bgq20");
            Push("btn_sprite", "c3cj12");
            Push("title", NManagerLanguage.TextByKeyAndValue(518));
        }
        else if (m_lottoType == LottoType.LottoEliteType)
        {
            Push("stuff_icon", NManagerGame.StuffIconResource("880012"));
            Push("stuff_quality", "c2bgq30");
            Push("btn_sprite", "c3cj14");
            if (lottoPackage.IsExistFirstRmbLotto())
            {
                Push("title", NManagerLanguage.TextByKeyAndValue("519_4"));
            }
            else
            {
                Push("title", NManagerLanguage.TextByKeyAndValue("519_3"));
            }
        }
        else if (m_lottoType == LottoType.LottoTypeWeapon)
        {
            Push("stuff_icon", NManagerGame.StuffIconResource("880116"));
            Push("stuff_quality", "c2bgq40");
            Push("btn_sprite", "c3cj14_1");
            int count = lottoPackage.GetTenWeaponLottoItemCount();
            if (count == 1)
            {
                Push("title", NManagerLanguage.TextByKeyAndValue("lotto_weapon_tip1_1"));
            }
            else
            {
                string str = NManagerLanguage.TextByKeyAndValue("lotto_weapon_tip1", count);
                Push("title", str);
            }
        }
        else
        {
            Push("title", string.Empty);
        }
        // The left and right markers light up when a free draw is available for any type before or
        // after the current one, in the package's order. Example: current index 1 with free types
        // at 0 and 3 sets both markers.
        int curIndex = lottoPackage.GetIndexByLottoType(m_lottoType);
        bool left = false;
        bool right = false;
        for (int index = 0; index < lottoPackage.LottoTypeCount; index++)
        {
            LottoType age = lottoPackage.GetLottoTypeByIndex(index);
            if (lottoPackage.IsFreeByType(age))
            {
                if (index < curIndex)
                {
                    left = true;
                }
                if (index > curIndex)
                {
                    right = true;
                }
            }
        }
        Push("left_point", left);
        Push("right_point", right);
        UpdatePriceIcon();
        UpdatePriceInfo();
    }

    private void UpdatePriceIcon()
    {
        LottoType lottoType = m_lottoType;
        // control_3 and control_4 show for every type except VIP, and control_5 shows only for
        // VIP.
        Push("control_3", lottoType != LottoType.LottoVipType);
        Push("control_4", lottoType != LottoType.LottoVipType);
        Push("control_5", lottoType == LottoType.LottoVipType);
        if (lottoType == LottoType.LottoNormalType)
        {
            Push("one_time_icon", "c2ic01");
            Push("ten_time_icon", "c2ic01");
            Push("one_time_weapon", false);
            Push("ten_time_weapon", false);
        }
        else if (lottoType == LottoType.LottoEliteType)
        {
            Push("one_time_icon", "c2ic02");
            Push("ten_time_icon", "c2ic02");
            Push("one_time_weapon", false);
            Push("ten_time_weapon", false);
        }
        else if (lottoType == LottoType.LottoTypeWeapon)
        {
            NDataLottoPackage lottoDataPackage = NGlobal.MGame.LottoPackage;
            // Weapon draws switch to icon c2ic22 when lotto weapon items can pay for them. A ready
            // free single draw keeps the c2ic02 icon.
            if (lottoDataPackage.CanUseLottoWeaponOne() && !lottoDataPackage.IsWeaponFree())
            {
                Push("one_time_icon", "c2ic22");
            }
            else
            {
                Push("one_time_icon", "c2ic02");
            }
            if (lottoDataPackage.CanUseLottoWeaponTen())
            {
                Push("ten_time_icon", "c2ic22");
            }
            else
            {
                Push("ten_time_icon", "c2ic02");
            }
        }
    }

    private void UpdatePriceInfo()
    {
        NDataLottoPackage lottoPackage = NGlobal.MGame.LottoPackage;
        LottoAwards pAwards = lottoPackage.GetLottoAwardsByType(m_lottoType);
        if (m_lottoType == LottoType.LottoNormalType)
        {
            m_goldTimeContent.gameObject.SetActive(true);
            Push("rmb_timer_active", false);
            // Three gold states: no free draw exists; a free draw is waiting on its timer, which
            // is the only case passing true; or a free draw is ready, which shows the text of key
            // 2005 and the free corner.
            if (!lottoPackage.IsExistGoldFree())
            {
                Push("one_time_price", "x" + pAwards.SinglePrice.ToString());
                Push("free_coner", false);
                m_goldTimeContent.SetTimeAndCount(false, lottoPackage.GetGoldFreeCount(), pAwards.MaxFreeCount);
            }
            else if (!lottoPackage.IsGoldFree())
            {
                Push("one_time_price", "x" + pAwards.SinglePrice.ToString());
                Push("free_coner", false);
                m_goldTimeContent.SetTimeAndCount(true, lottoPackage.GetGoldFreeCount(), pAwards.MaxFreeCount);
            }
            else
            {
                Push("free_coner", true);
                Push("one_time_price", NManagerLanguage.TextByKeyAndValue(2005));
                m_goldTimeContent.SetTimeAndCount(false, lottoPackage.GetGoldFreeCount(), pAwards.MaxFreeCount);                
            }
            Push("ten_time_price", "x" + pAwards.TenPrice.ToString());
        }
        else if (m_lottoType == LottoType.LottoEliteType)
        {
            m_goldTimeContent.gameObject.SetActive(false);
            // Elite draws show a timer until the next free single draw, and the free text once it
            // is ready.
            if (!lottoPackage.IsRmbFree())
            {
                Push("one_time_price", "x" + pAwards.SinglePrice);
                Push("rmb_timer_active", true);
                Push("free_coner", false);
            }
            else
            {
                Push("rmb_timer_active", false);
                Push("free_coner", true);
                Push("one_time_price", NManagerLanguage.TextByKeyAndValue(2005));
            }
            Push("ten_time_price", "x" + pAwards.TenPrice.ToString());
        }
        else if (m_lottoType == LottoType.LottoTypeWeapon)
        {
            m_goldTimeContent.gameObject.SetActive(false);
            int count = lottoPackage.GetLottoWeaponItemCount();
            // While no free weapon draw is ready, an owned-item count such as 3/1 replaces the
            // price when items can pay. The ten-draw uses the same count over 10.
            if (!lottoPackage.IsWeaponFree())
            {
                if (lottoPackage.CanUseLottoWeaponOne())
                {
                    string one = string.Format("{0}/{1}",count, 1);
                    Push("one_time_price", one);
                }
                else
                {
                    Push("one_time_price", "x" + pAwards.SinglePrice);
                }
                Push("rmb_timer_active", true);
                Push("free_coner", false);
            }
            else
            {
                Push("rmb_timer_active", false);
                Push("free_coner", true);
                Push("one_time_price", NManagerLanguage.TextByKeyAndValue(2005));
            }
            if (lottoPackage.CanUseLottoWeaponTen())
            {
                string one = string.Format("{0}/{1}", count, 10);
                Push("ten_time_price", one);
            }
            else
            {
                Push("ten_time_price", "x" + pAwards.TenPrice.ToString());
            }
        }
        else if (m_lottoType == LottoType.LottoVipType)
        {
            m_goldTimeContent.gameObject.SetActive(false);
            Push("rmb_timer_active", false);
            Push("free_coner", false);

            // VIP pricing goes through the award widget as an item amount instead of the
            // one_time_price text.
            m_vipAwardIteml.SetAward(CommonAwardType.Item, pAwards.SinglePrice, false);
            Push("ten_time_price", "x" + pAwards.TenPrice.ToString());
        }
        CheckTips();
        // The sale corner shows whenever SaleCoefficient is not 10.
        Push("sale_coner", !pAwards.SaleCoefficient.Equals(10));

        int off = lottoPackage.GetTenLottoOffByType(m_lottoType);
        // Chinese texts take the raw off value, while other languages get a percent. For example,
        // off 8 gives 100 - 80 = "20%".
        if (NGameConfig.Language == ESystemLanguage.Chinese || NGameConfig.Language == ESystemLanguage.Zh_hant)
        {
            Push("lotto_off", off);
        }
        else
        {
            Push("lotto_off", (100 - off * 10) +"%");
        }
    }

    private void CheckTips()
    {
        if (m_lottoType == LottoType.LottoEliteType)
        {
            int count = NGlobal.MGame.LottoPackage.GetLottoHeroCount();
            // A count of 1 gets the singular text; any other count gets the counted form.
            if (count == 1)
            {
                Push("come_hero_tips", NManagerLanguage.TextByKeyAndValue(372));
            }
            else
            {
                Push("come_hero_tips", NManagerLanguage.TextByKeyAndValue(371, count));
            }
        }
        else if (m_lottoType == LottoType.LottoTypeWeapon)
        {
            int count = NGlobal.MGame.LottoPackage.GetOneWeaponLottoItemCount();
            if (count == 1)
            {
                Push("come_hero_tips", NManagerLanguage.TextByKeyAndValue("lotto_weapon_tip2_1"));
            }
            else
            {
                string str = NManagerLanguage.TextByKeyAndValue("lotto_weapon_tip2", count);
                Push("come_hero_tips", str);
            }
        }
        else
        {
            Push("come_hero_tips", string.Empty);
        }
    }

    IEnumerator CountdownTimer()
    {
        NDataLottoPackage lottoPackage = NGlobal.MGame.LottoPackage;
        // Runs until stopped, once per second. The gold timer updates whenever a free gold draw
        // exists but isn't ready, whatever type is shown.
        while(true)
        {
            if (lottoPackage.IsExistGoldFree() && !lottoPackage.IsGoldFree())
            {
                int secondes = lottoPackage.GetGoldRemainTime();
                string info = FormatTimer(secondes);
                Push("gold_timer", info);
            }
            LottoType lottoType = lottoPackage.LottoType;
            // Elite and weapon share the rmb_timer key, chosen by the package's current type.
            if(lottoType == LottoType.LottoEliteType && !lottoPackage.IsRmbFree())
            {
                int secondes = lottoPackage.GetRmbRemainTime();
                string info = FormatTimer(secondes);
                Push("rmb_timer", info);
            }
            if (lottoType == LottoType.LottoTypeWeapon && !lottoPackage.IsWeaponFree())
            {
                int secondes = lottoPackage.GetWeaponRemainTime();
                string info = FormatTimer(secondes);
                Push("rmb_timer", info);
            }
            // Rerunning the full refresh each tick lets prices and free markers change when a
            // timer runs out, without a new TreeData call.
            UpdateLottoAwardInfo();
            yield return new WaitForSeconds(1);
        }
    }

    private string FormatTimer(int seconds)
    {
        // Hours are not wrapped: 3725 gives 01:02:05 and 90000 gives 25:00:00.
        int m_second = seconds % 60;
        int m_minute = (seconds / 60) % 60;
        int m_hour = (seconds / 3600);
        string info = string.Format("{0:D2}:{1:D2}:{2:D2}", m_hour, m_minute, m_second);
        return info;
    }
}
