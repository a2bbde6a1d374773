// Stand-in for the NGUI plug-in (see README): UISlider, a progress bar the player can drag.
public class UISlider : UIProgressBar
{
}
