/*
 * Shows HP as one image's fill amount; setCurrentHP turns 45 of 100 into 0.45.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHPBar : MonoBehaviour
{
    [SerializeField] private Image _fillImage;

    public void setCurrentHP(int current, int max)
    {
        FillHP((float)current / max);
    }

    public void FillHP(float share)
    {
        _fillImage.fillAmount = share;
    }
}
