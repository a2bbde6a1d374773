// Stand-in for the NGUI plug-in (see README): UIDraggablePanel, the older name of the scroll view.
public class UIDraggablePanel : UIScrollView
{
}
