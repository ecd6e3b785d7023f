/*
 * Runs a boss entrance: after an optional start delay it spawns the boss that matches the door,
 * fills in the intro canvas, then fires the show and spawn animator triggers, waiting out each
 * clip's length. It then dims the scene with the mask, fills the boss HP bar and starts the boss's
 * preparation. The coroutine waits until the boss is dead, marks the door cleared and destroys
 * this room object. The mask stays hidden from Awake until the spawn animation has finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class BossRoom : MonoBehaviour
{
    [SerializeField] private Canvas mask;
    
    [Header("Spawm Setting")]
    [SerializeField] private float startDelay;
    [Header("Spawm Setting")]
    [SerializeField] private float bossPrepareDelay;
    
    [SerializeField] private AnimationClip showAnim;
    [SerializeField] private AnimationClip spawnAnim;
    
    [SerializeField] private string showTrigger;
    [SerializeField] private string spawnTrigger;

    [Space(10)][Header("Boss Halloween Intro")]
    [SerializeField] private Sprite introBg1;
    [SerializeField] private Sprite bossIcon1; 
    
    [SerializeField] private Sprite introBg2;
    [SerializeField] private Sprite bossIcon2;

    private Animator _animator;
    
    private void Awake()
    {
        _animator = GetComponent<Animator>();
        mask.gameObject.SetActive(false);
    }

    private void ShowMask()
    {
        mask.gameObject.SetActive(true);
        mask.worldCamera = Camera.main;
        // The mask takes this object's sprite sorting layer at order -1, so sprites at order 0 or
        // above on that layer draw over it.
        mask.sortingLayerName = GetComponent<SpriteRenderer>().sortingLayerName;
        mask.sortingOrder = -1;
        mask.GetComponentInChildren<Image>().DOFade(0.4f, 0.3f);
    }
    
    public void StartShowBoss(KnockDoor door)
    {
        StartCoroutine(IEShowBoss(door));
    }

    IEnumerator IEShowBoss(KnockDoor door)
    {
        if (startDelay > 0)
        {
            yield return new WaitForSeconds(startDelay);
        }
        
        Boss boss = SpawnBoss(door);
        
        var bossCanvas = GameManager.Instance.SpawnBossCanvas();
        bossCanvas.gameObject.SetActive(true);
        // Only BossJack and BossVampire get intro sprites; any other Boss leaves the canvas
        // without a Setup call.
        if (boss is BossJack)
        {
            bossCanvas.Setup(introBg1, bossIcon1, boss.info.Name, true);
        }
        else if (boss is BossVampire)
        {
            bossCanvas.Setup(introBg2, bossIcon2, boss.info.Name, true);
        }
        yield return new WaitForSeconds(2.5f);
        
        _animator.SetTrigger(showTrigger);
        yield return new WaitForSeconds(showAnim.length);
        
        _animator.SetTrigger(spawnTrigger);
        yield return new WaitForSeconds(spawnAnim.length);
        
        ShowMask();
        GamePlayCanvas.Instance._bossHPBar.FillHP(1);
        // Two seconds are added to the configured delay, so a bossPrepareDelay of 1 passes 3.
        boss.DoPrepare(bossPrepareDelay + 2);
        yield return new WaitUntil(() => boss.IsDead);
        door.OnClearDoor(true);
        
        // Destroying this object also stops this coroutine, so nothing after this line would run.
        DestroyImmediate(gameObject);
    }

    Boss SpawnBoss(KnockDoor door)
    {
        // Every door type other than BossJack spawns the vampire.
        if (door.Type == KnockDoorType.BossJack)
        {
            return ShowEventBoss1_Jack();
        }  
        else 
        {
            return ShowEventBoss2_Vampire();
        }
    }

    
    BossJack ShowEventBoss1_Jack()
    {
        // The boss is spawned under this room's parent rather than under the room, so destroying
        // the room leaves it in place.
        return Utilities.GetEnemyPrefab(EnemyTypeID.E41Hallo, false)
            .Spawn(transform.parent, transform.position)
            .GetComponent<BossJack>();
    }

    BossVampire ShowEventBoss2_Vampire()
    {
        return Utilities.GetEnemyPrefab(EnemyTypeID.E42Hallo, false)
            .Spawn(transform.parent, transform.position)
            .GetComponent<BossVampire>();
    }

    Boss ShowNormalBoss()
    {
        var enemyList = DataManager.instance.EnemyBaseData.Datas;

        EnemyInfor eToShow;
        // Picks are redrawn until they match neither Halloween boss ID, so the list needs at least
        // one other entry for the loop to end.
        do
        {
            eToShow = enemyList[Random.Range(0, enemyList.Count)];
        } while (eToShow.SID.Equals(EnemyTypeID.E41Hallo.ToString()) ||
                 eToShow.SID.Equals(EnemyTypeID.E42Hallo.ToString()));

        return Utilities.GetEnemyPrefab(eToShow.SID, false).Spawn(transform.parent, transform.position)
            .GetComponent<Boss>();
    }
}
