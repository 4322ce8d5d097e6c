namespace Zenvivik.Controls
{
    /// <summary>
    /// What CustomProgressBar writes over the bar.
    /// </summary>
    public enum ProgressBarDisplayText
    {
        Percentage,
        CustomText
    }
}
