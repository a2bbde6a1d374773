using UnityEngine;

namespace OBDAVIA {
	//
	// ITEM  StreamingAssetsPath: Enum
	// SAMPLE
	// [SerializeField, StreamingAssetsLink(typeof(Animator), "VariantName")] string m_name;
	//
	// [SerializeField, StreamingAssetsLink(typeof(string), "NGUI3.X.unitypackage")]
	// string m_path_ext;

	public class StreamingAssetsLinkAttribute : PropertyAttribute {
		/// <summary>
		/// Arguments are stored unchecked; null is kept as is.
		/// </summary>
		public StreamingAssetsLinkAttribute(System.Type a_type, string a_label) {
			LinkType = a_type;
			Label = a_label;
		}

		/// <summary>
		/// Private setters keep both values fixed after construction.
		/// </summary>
		public System.Type LinkType { private set; get; } 
		public string Label { private set; get; } 
	}
}
