using System;
using System.Collections;
using UnityEngine;

public class Boss : MonoBehaviour
{
    public EnemyInfor info;

    private int _hp;
    private bool _isReady;

    public bool IsDead { get; private set; }

    public void DoPrepare(float delay)
    {
        _hp = info.HP;
        StartCoroutine(IEPrepare(delay));
    }

    IEnumerator IEPrepare(float delay)
    {
        yield return new WaitForSeconds(delay);
        _isReady = true;
    }

    /// <summary>
    /// The player's hit: a boss that is not ready yet takes no damage.
    /// </summary>
    public void TakeDamage(int damage)
    {
        if (!_isReady || IsDead) return;
        _hp = Math.Max(_hp - damage, 0);
        GamePlayCanvas.Instance._bossHPBar.FillHP((float)_hp / info.HP);
        IsDead = _hp == 0;
    }
}
