using UnityEngine;

#if UNITY_IPHONE
#endif


public class sdiOSStoreManager : Singleton<sdiOSStoreManager> {	}
