/*
 * Starts a scripted guide battle with four fixed cards. StartDreamGame lays out each card's stats
 * as a list of nineteen floats, turns each list into an OwnedCardInfo through CreateCardInfo, sets
 * the selected level to the PVE intro level, and calls StartGame with the cards, the guide game
 * type and a dictionary naming a video file. The list positions are the contract between the two
 * methods.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

/// <summary>
/// 开始梦境游戏战斗
/// </summary>
public class NEventDreamGameData : MonoBehaviour
{

    public static void StartDreamGame()
    {
        List<OwnedCardInfo> playerCardInfoList = new List<OwnedCardInfo>();
        
        // Order matters: CreateCardInfo reads entries by position 0 to 18, so inserting or moving
        // a value shifts every stat after it, and a shorter list makes CreateCardInfo throw.
        List<float> cardData1 = new List<float>();
        cardData1.Add(110001f);//Actor.ID
        cardData1.Add(50f);//Level
        cardData1.Add(4f);//Star
        cardData1.Add(40f);//QualityName
        cardData1.Add(350.8f);//Str 
        cardData1.Add(310.5f);//Dex 
        cardData1.Add(320.3f);//Int 
        cardData1.Add(8024f);//Blood 
        cardData1.Add(2342.6f);//PAtk 
        cardData1.Add(1533.8f);//MAtk 
        cardData1.Add(1494.4f);//PDef 
        cardData1.Add(1456.9f);//MDef 
        cardData1.Add(0f);//PPen 
        cardData1.Add(0f);//MPen 
        cardData1.Add(148f);//Speed
        cardData1.Add(70f);//技能1等级
        cardData1.Add(50f);//技能2等级
        cardData1.Add(35f);//技能3等级
        cardData1.Add(10f);//技能4等级

        // Cards go into the list in this order, which is the order passed to StartGame.
        playerCardInfoList.Add(CreateCardInfo(cardData1));

        List<float> cardData2 = new List<float>();
        cardData2.Add(110002f);//Actor.ID 
        cardData2.Add(50f);//Level 
        cardData2.Add(4f);//Star 
        cardData2.Add(40f);//QualityName 
        cardData2.Add(310.5f);//Str 
        cardData2.Add(310.5f);//Dex 
        cardData2.Add(358.6f);//Int 
        cardData2.Add(7395f);//Blood 
        cardData2.Add(1214.4f);//PAtk 
        cardData2.Add(3563.1f);//MAtk 
        cardData2.Add(1429.6f);//PDef 
        cardData2.Add(1992.7f);//MDef 
        cardData2.Add(53f);//PPen 
        cardData2.Add(41f);//MPen 
        cardData2.Add(133f);//Speed
        cardData2.Add(1200f);//技能1等级
        cardData2.Add(10f);//技能2等级
        cardData2.Add(1f);//技能3等级
        cardData2.Add(1f);//技能4等级 

        playerCardInfoList.Add(CreateCardInfo(cardData2));

        List<float> cardData3 = new List<float>();
        cardData3.Add(110003f);//Actor.ID 
        cardData3.Add(50f);//Level 
        cardData3.Add(4f);//Star 
        cardData3.Add(40f);//QualityName 
        cardData3.Add(265.4f);//Str 
        cardData3.Add(287.9f);//Dex 
        cardData3.Add(417.5f);//Int 
        cardData3.Add(6533f);//Blood 
        cardData3.Add(1140f);//PAtk 
        cardData3.Add(1884.1f);//MAtk 
        cardData3.Add(1191f);//PDef 
        cardData3.Add(2269.3f);//MDef 
        cardData3.Add(53f);//PPen 
        cardData3.Add(41f);//MPen 
        cardData3.Add(88f);//Speed
        cardData3.Add(50f);//技能1等级
        cardData3.Add(50f);//技能2等级
        cardData3.Add(35f);//技能3等级
        cardData3.Add(10f);//技能4等级 
        
        playerCardInfoList.Add(CreateCardInfo(cardData3));

        List<float> cardData4 = new List<float>();
        cardData4.Add(110004f);//Actor.ID 
        cardData4.Add(50f);//Level 
        cardData4.Add(4f);//Star 
        cardData4.Add(40f);//QualityName 
        cardData4.Add(254.6f);//Str 
        cardData4.Add(287.9f);//Dex 
        cardData4.Add(428.3f);//Int 
        cardData4.Add(6332f);//Blood 
        cardData4.Add(1067.6f);//PAtk 
        cardData4.Add(4025.2f);//MAtk 
        cardData4.Add(1274.1f);//PDef 
        cardData4.Add(2208.7f);//MDef 
        cardData4.Add(53f);//PPen 
        cardData4.Add(41f);//MPen 
        cardData4.Add(88f);//Speed
        cardData4.Add(50f);//技能1等级
        cardData4.Add(50f);//技能2等级
        cardData4.Add(35f);//技能3等级
        cardData4.Add(10f);//技能4等级
        playerCardInfoList.Add(CreateCardInfo(cardData4));


        // SelectLevelID is set on the shared game state before the request, so it is in place when
        // StartGame runs.
        NGlobal.MGame.SelectLevelID = NConstValue.PVEIntroLevelID;

        Dictionary<string, object> Dict = new Dictionary<string, object>();
        // The dictionary travels with the level data; VideoFile gives the path of the dialogue
        // sequence file.
        Dict.Add("VideoFile", "Text/DreamVideoInfos.bytes");

        NRequest.StartGame(new LevelSceneData
        {
            playerCardInfo = playerCardInfoList,
            gameType = EGameType.EGT_Guide,
            dict = Dict//创建字典，用于传输剧情对话序列
        });
    }

    static OwnedCardInfo CreateCardInfo(List<float> m_cardData)
    {
        OwnedCardInfo.Builder builder = OwnedCardInfo.CreateBuilder();

        // Entry 0 fills UserId, Id and ActorId alike, so each card's unique id is its actor id;
        // int fields are truncated from float, and values such as 110001 are below 2^24, so they
        // convert exactly.
        builder.UserId = (int)m_cardData[0];
        builder.Id = (int)m_cardData[0];//唯一ID
        builder.ActorId = (int)m_cardData[0];
        builder.Level = (int)m_cardData[1];
        builder.Star = (int)m_cardData[2];
        builder.Quality = (int)m_cardData[3];
        // Stat fields take the float as is, keeping fractions such as 350.8.
        builder.Str = m_cardData[4];
        builder.Dex = m_cardData[5];
        builder.Int = m_cardData[6];
        builder.Blood = m_cardData[7];
        builder.PhysicalAttack = m_cardData[8];
        builder.MagicAttack = m_cardData[9];
        builder.PhysicalDefence = m_cardData[10];
        builder.MagicDefence = m_cardData[11];
        builder.PhysicalPenetrate = m_cardData[12];
        builder.MagicPenetrate = m_cardData[13];
        builder.Speed = m_cardData[14];
        builder.Skill1Level = (int)m_cardData[15];
        builder.Skill2Level = (int)m_cardData[16];
        builder.Skill3Level = (int)m_cardData[17];
        builder.Skill4Level = (int)m_cardData[18];

        // BuildPartial builds without checking that required fields are set, a check Build would
        // make, so fields not assigned here keep their defaults.
        OwnedCardInfo card = builder.BuildPartial();

        return card;
    }
}
