/*
 * Refreshes the camera-angle button on enable and sets the btn_anglemode sprite from the
 * CFG_Camera setting.
 */
using UnityEngine;

    public class sdConfigWndF : MonoBehaviour
    {
        void Start()
        {
        }

        void Update()
        {

        }
        void OnEnable() {
            // Calls ConfigWndBtn's method, not the same-named static method below.
            ConfigWndBtn.UpdateAngleAndControl();
        }

        public static void UpdateAngleAndControl()
        {
            string mode = sdConfDataMgr.Instance().GetSetting("CFG_Camera");            
            GameObject go = GameObject.Find("btn_anglemode");
            if(go != null)
            {
                // Only the exact setting "1" shows sj2; any other value, including null, shows
                // sj1.
                if(mode != "1")
                {
                    go.GetComponentInChildren<UISprite>().spriteName = "sj1";
                }
                else 
                {
                    go.GetComponentInChildren<UISprite>().spriteName = "sj2";
                }
            }
            
        }
    }
