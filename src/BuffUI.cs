/*
 * Redraws a buff panel from GameManager.Instance.buffInfo whenever the object is enabled: damage
 * and HP level rows light one sprite per level, and the health bar and its text show current over
 * max HP.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BuffUI : MonoBehaviour {
    public PlayerHPBar PlayerHpBar;
    public TMPro.TextMeshProUGUI TxtHp;
    public List<Image> DamageImgs;
    public List<Image> HpImgs;

    [SerializeField] private Sprite _onSprite;
    [SerializeField] private Sprite _offSprite;
    
    private void OnEnable() {
        Init();
    }

    /// <summary>
    /// Public and stateless, so it can be called again to redraw after buff values change.
    /// </summary>
    public void Init() {
        LevelDamage();
        LevelHp();
        UpdateHPBarProgress();
    }
    
    private void LevelDamage() {
        for (var i = 0; i < DamageImgs.Count; ++i) {
            // With BuffDmgLv 2 and five images, indices 0 and 1 get _onSprite and the rest
            // _offSprite.
            DamageImgs[i].sprite = i < GameManager.Instance.buffInfo.BuffDmgLv ? _onSprite : _offSprite;
        }
    }
    
    private void LevelHp() {
        for (var i = 0; i < HpImgs.Count; ++i) {
            HpImgs[i].sprite = i < GameManager.Instance.buffInfo.BuffHpLv ? _onSprite : _offSprite;
        }
    }

    private void UpdateHPBarProgress() {
        PlayerHpBar.setCurrentHP(GameManager.Instance.buffInfo.currentHP, GameManager.Instance.buffInfo.maxHP);
        TxtHp.text = GameManager.Instance.buffInfo.currentHP + "/" + GameManager.Instance.buffInfo.maxHP;
    }
}
