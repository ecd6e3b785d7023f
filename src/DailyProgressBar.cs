/*
 * Paints daily progress points from a reward list, each entry setting the sprite of the image at
 * its index, then moves a pointer onto the current day's point.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class DailyProgressBar : MonoBehaviour
{
    [SerializeField]
    private RectTransform _pointerRectTrans;
    [SerializeField]
    private Image[] _progressPointImages;
    [SerializeField]
    private Sprite _chestImage;
    [SerializeField]
    private Sprite _currentImage;
    [SerializeField]
    private Sprite _claimedImage;
    [SerializeField]
    private Sprite _unclaimedImage;

    void Start()
    {
    }
    void Update()
    {
        
    }
    /// <summary>
    /// Update Information of Progress Day Bar
    /// </summary>
    /// <param name="listReward">List of Data that we need updated</param>
    /// <param name="currentID">Index of the current day</param>
    public void UpdateData(System.Collections.Generic.List<DailyRewardInfor> listReward, int currentID) {
        // Needs at least listReward.Count images.
        for (int i = 0;i < listReward.Count;i ++)
        {
            // Chest overrides claim state; the current sprite shows only for a claimed current
            // day.
            if (listReward[i].HasChestReward())
            {
                _progressPointImages[i].sprite = _chestImage;
            } else if (listReward[i].isClaim)
                {
                _progressPointImages[i].sprite = i == currentID ? _currentImage : _claimedImage;
                } else
            {
                _progressPointImages[i].sprite = _unclaimedImage;
            }
        }
        // currentID must be a valid image index; the pointer takes the point's anchoredPosition as
        // is.
        _pointerRectTrans.anchoredPosition = _progressPointImages[currentID].rectTransform.anchoredPosition;
    }
}
