// Stand-in for NGUI's UISlider: a progress bar whose value a person can drag; the value is kept by UIProgressBar.
public class UISlider : UIProgressBar
{
}
