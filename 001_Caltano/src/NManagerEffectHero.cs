/*
 * Static lobby helpers that work outside the pool. BakeLobbyEffect is a coroutine that builds
 * actor points on a model and picks effect names from the hero's Effect and Decorate strings. It
 * then loads and instantiates each one, attaches it to the matching actor point and hands the
 * array to a callback. The Play, Stop and Cull helpers then act on those returned copies.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Linq;

public partial class NManagerEffect
{
    public static IEnumerator BakeLobbyEffect(NHeroInfo pInfo, NModel pModel, int avaterIndex, Callback<NEffectAssemble[]> pCallback)
    {
        var actorPointLsit = new List<NActorPoint>();
        if (pInfo.ActorPoints != null)
        {
            foreach (int a in pInfo.ActorPoints)
            {
                // Actor point ids index straight into the global info list; a null entry is logged
                // and skipped.
                var info = NGlobal.ActorPointInfoList[a];
                if (info != null)
                {
                    Transform[] trans = NExtension.FindChilds(pModel.transform, info.ParentName);
                    // When no child has the parent name but the model root does, the root is used.
                    // Otherwise the first matching child wins.
                    if (trans.Length == 0 && info.ParentName.Equals(pModel.transform.name))
                    {
                        trans = new Transform[] { pModel.transform };
                    }

                    if (trans.Length > 0)
                    {
                        Transform pActorTrans = trans[0];
                        GameObject actorPointObj = new GameObject(info.ActorPoint.ToString());
                        NActorPoint actorPoint = actorPointObj.AddComponent<NActorPoint>();
                        actorPoint.Init(info, pActorTrans);
                        actorPointLsit.Add(actorPoint);
                    }
                }
                else
                {
                    NDebug.LogError("Can not find id {0} in ActorPointInfoList!", a);
                }
            }
        }

        string emitterEffect = pInfo.Effect;
        string createEffect = pInfo.Decorate;

        List<string> createList = new List<string>();

        // Only "OnLive" pieces of Effect and "OnDecorate" pieces of Decorate are kept, matched
        // anywhere in the piece, and the text after the first colon is taken. A kept piece with no
        // colon throws.
        var emitterEffects = emitterEffect.Split(';').Where(s => !string.IsNullOrEmpty(s) && s.Contains("OnLive")).Select(s => new { tmp = s.Split(':') }).Select(a => a.tmp[1]).ToArray();
        var createEffects = createEffect.Split(';').Where(s => !string.IsNullOrEmpty(s) && s.Contains("OnDecorate")).Select(s => new { tmp = s.Split(':') }).Select(a => a.tmp[1]).ToArray();

        for (int g = 0; g < emitterEffects.Length; g++)
        {
            createList.Add(emitterEffects[g]);
        }

        // Decoration applies only when exactly three are listed. avaterIndex 2 takes the second
        // one, and any other index adds none.
        if (createEffects.Length == 3)
        {
            if (avaterIndex == 1)
            {
                createList.Add(createEffects[0]);
            }
            else if (avaterIndex == 2)
            {
                createList.Add(createEffects[1]);
            }
            else if (avaterIndex == 3)
            {
                createList.Add(createEffects[2]);
            }
        }

        List<NEffectAssemble> result = new List<NEffectAssemble>();
        for (int i = 0; i < createList.Count;  i++)
        {
            string a = createList[i];
            var resObj = NManagerResources2.Load<GameObject>(a);
            // Yields once per effect before it is instantiated.
            yield return resObj;

            var resEffect = Instantiate(resObj, new Vector3(0f, 10000f, 0f), Quaternion.Euler(new Vector3(0f, 0f, 0f))) as GameObject;
            NEffectAssemble resEA = resEffect.GetComponent<NEffectAssemble>();
            // Naming the copy after its resource path lets CullLobbyEffect clear the matching
            // cache entry.
            resEA.name = a;
            foreach (var target in actorPointLsit)
            {
                // The first actor point of the effect's type gets the copy; with no match, Parent
                // is left unset.
                if (target.ActorPoint == resEA.m_eActorPoint)
                {
                    resEA.Parent = target.transform;
                    break;
                }
            }
            result.Add(resEA);
        }

        // The callback runs once, after every effect is created; the actor point objects made
        // above are not returned.
        pCallback(result.ToArray());
    }

    public static void PlayLobbyEffect(NEffectAssemble pEA, Transform pParent)
    {
        pEA.gameObject.SetActive(true);
        pEA.Parent = pParent;
        // Lobby effects always play at EST_2 with identity rotation.
        pEA.Play(ESizeType.EST_2, Quaternion.identity);
    }

    public static void StopLobbyEffect(NEffectAssemble pEA)
    {
        pEA.Stop(false);
    }

    public static void CullLobbyEffect(NEffectAssemble pEA)
    {
        // Only the cached resource is released; the copy itself is not destroyed.
        NManagerResources2.ClearCached(pEA.name);
    }
}
