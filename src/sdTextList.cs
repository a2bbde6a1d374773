/*
 * Shows one or two lines of text on two NGUI labels held in msg1 and msg2, and clears the link
 * info on each label it writes. When more than one message is allowed, AddText swaps the two label
 * objects, so the newest text sits on top and the previous text moves directly below it.
 */
using UnityEngine;


public class sdTextList: MonoBehaviour {
	public GameObject msg1;
	public GameObject msg2;
	public int lastMsgCount = 0;
	
	void Start() {
		Clear();
	}
	
	public void Clear() {
		if(msg1 != null) {
			msg1.GetComponent<UILabel>().text = string.Empty;
		}
		if(msg2 != null) {
			msg2.GetComponent<UILabel>().text = string.Empty;
		}
	}
	
	public void AddText(string txt, int maxMsg = 1) {
		if(maxMsg == 1) {
			if(msg1 != null) {
				UILabel label = msg1.GetComponent<UILabel>();
				label.text = txt;
				label.MakePixelPerfect();
				label.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Disabled, string.Empty);
			}
		} else {
			// The first multi-line message fills the top label and blanks the second one;
			// lastMsgCount only records whether this has happened.
			if(lastMsgCount == 0) {
				lastMsgCount++;
				if(msg1 != null) {
					UILabel label = msg1.GetComponent<UILabel>();
					label.text = txt;
					label.MakePixelPerfect();
					label.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Disabled, string.Empty);

				}
				if(msg2 != null) {
					UILabel label = msg2.GetComponent<UILabel>();
					label.text = string.Empty;
				}
			} else if(lastMsgCount >= 1) {
				lastMsgCount++;
				if(lastMsgCount >= 2) {
					lastMsgCount = 2;
				}
				
				// After the swap, the new text goes into the older label, so msg2 keeps the
				// previous message.
				GameObject tmp = msg1;
				msg1 = msg2;
				msg2 = tmp;
				if(msg1 != null) {
					UILabel label = msg1.GetComponent<UILabel>();
					label.text = txt;
					label.MakePixelPerfect();
					label.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Disabled, string.Empty);
					// The new text takes the top position that the previous message held until
					// now.
					msg1.transform.localPosition = msg2.transform.localPosition;
				}
				if(msg2 != null) {
					// 행간
					int height = msg1.GetComponent<UILabel>().height;
					// The previous line goes one label height below the new one; a top label at y
					// 0 with height 20 puts it at y -20.
					msg2.transform.localPosition = new Vector3(-330f, msg1.transform.localPosition.y - height, 0f);
				}
			}
		}
	}
	
	public void AddText2(string txt1, string txt2) {
		if(msg1 != null) {
			UILabel label = msg1.GetComponent<UILabel>();
			label.text = txt1;
			label.MakePixelPerfect();
			label.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Disabled, string.Empty);

		}
		if(msg2 != null) {
			UILabel label = msg2.GetComponent<UILabel>();
			label.text = txt2;
			label.MakePixelPerfect();
			label.GetComponent<sdLinkItem>().SetInfo(sdLinkType.Disabled, string.Empty);
			int height = msg1.GetComponent<UILabel>().height;
			msg2.transform.localPosition = new Vector3(-330f, msg1.transform.localPosition.y - height, 0f);
		}
	}
}
