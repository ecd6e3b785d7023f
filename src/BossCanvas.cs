/*
 * Shows a boss intro: Setup puts the background, icon and name on its image and text fields, and
 * with autoHide deactivates the canvas _showTime seconds later through a coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class BossCanvas : MonoBehaviour
{
    [SerializeField] private Image _background;
    [SerializeField] private Image _icon;
    [SerializeField] private TMPro.TextMeshProUGUI _txtName;
    [SerializeField] private float _showTime;

    public void Setup(Sprite background, Sprite icon, string bossName, bool autoHide)
    {
        _background.sprite = background;
        _icon.sprite = icon;
        _txtName.text = bossName;
        if (autoHide)
        {
            StartCoroutine(IEHide());
        }
    }

    IEnumerator IEHide()
    {
        yield return new WaitForSeconds(_showTime);
        gameObject.SetActive(false);
    }
}
