using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using UnityEngine;
public class CommonMemmory : Singleton<CommonMemmory>
{
	private float lastGCTime;
	private int Index;
	private bool InDebugCSV;
	private CSVCreater csv;

	private static bool openLog = false;
	private string nextLevelName = string.Empty;
	private Dictionary<string, string> obj = new Dictionary<string, string>();
	private float minWriteSize = 0.5f;
	private static int DisTime = 30;
	public static bool isGoodMobile = false;
	public static bool inMainCity = false;


	private static bool quitGame = false;//是否退出游戏
	private static object _lock = new object();
	private static bool onlyonce = true;

	public void Init()
	{
		OpenTest(PlayerPrefs.GetInt("OpenTest"));
	}

	public void OpenTest(int t)
	{
		if(t == 0)
		{
			openLog = false;
		}else
		{
			openLog = true;
		}
		PlayerPrefs.SetInt("OpenTest",t);
	}

	void Awake()
	{

		DontDestroyOnLoad(this);
		if(SystemInfo.systemMemorySize > 1200 * 1024 * 1024/1024.0/1000)
		{
			isGoodMobile = true;
		}
		DisTime =  isGoodMobile?60:30;
	}


	void OnDestroy()
	{
#if UNITY_ANDROID && !UNITY_EDITOR
		quitGame = true;
		if(Application.platform == RuntimePlatform.Android)
        {
            GHome.GetInstance().Destroy();
        }

#elif UNITY_IPHONE && !UNITY_EDITOR
		quitGame = true;
#endif
	}

	public static int RoleLv = 1;
	public static string RoleName = string.Empty;
	void Start()
	{
		Index = 0;
        InitMemmoryCSV();

	}

	/// <summary>
	/// 输出该路径下AB包的内容
	/// </summary>
	/// <param name="path"></param>
	private void DebugBundleContent(string path)
	{
		AssetBundle bundle = null;
		if(BundleGlobal.bundles != null)
		{
			for(int i = 0; i < BundleGlobal.bundles.Length; i ++)
			{
				if(BundleGlobal.bundles[i] == null)
				{
					continue;
				}
				if(BundleGlobal.bundles[i].itemInfo.bundlePath.Contains(path))
				{
					Debug.Log("path:"+BundleGlobal.bundles[i].itemInfo.bundlePath);
					bundle = BundleGlobal.bundles[i].bundle;
					break;
				}
			}
		}
		
		if(bundle)
		{
			var arr = bundle.LoadAll();
			for(int i = 0; i < arr.Length; i ++)
			{
				Debug.Log(arr[i]);
			}
		}
	}
	/// <summary>
	/// 输出常驻的AB包
	/// </summary>
	public void DebugBundle()
	{
		if(BundleGlobal.bundles != null)
		{
			int sum = 0;
			int globalCount = 0;
			int dontUnloadCount = 0;
			string debug = string.Empty;
			for(int i = 0; i < BundleGlobal.bundles.Length; i ++)
			{
				if(BundleGlobal.bundles[i] == null)
				{
					continue;
				}
				if(BundleGlobal.bundles[i].bundle == null)
				{
					continue;
				}
				if(BundleGlobal.bundles[i].itemInfo.isGlobal )
				{
					globalCount++;
					debug += "Global : "+BundleGlobal.bundles[i].itemInfo.bundlePath+"\n";
				}
				else if(BundleGlobal.bundles[i].dontUnload)
				{
					dontUnloadCount++;
					debug += "dontUnload : "+BundleGlobal.bundles[i].itemInfo.bundlePath+"\n";
				}
				else
					debug += BundleGlobal.bundles[i].itemInfo.bundlePath+"\n";
				sum ++;
			}
			Singleton<sdUICharacter>.Instance.ShowOkMsg("sum:"+sum+"  global:"+globalCount+"  dontUnload:"+dontUnloadCount);
			Debug.Log("sum:"+sum+"  global:"+globalCount+"  dontUnload:"+dontUnloadCount);
			Debug.Log(debug);
		}
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.A))
		{
			Application.targetFrameRate = 10;
		}
	}

	private void debugM()
	{
		Debug.Log(Tools.getSizeString(Profiler.GetTotalReservedMemory()) +"="+Tools.getSizeString(Profiler.GetTotalAllocatedMemory()) + "+" + Tools.getSizeString(Profiler.GetTotalUnusedReservedMemory()));
	}

	string path
	{
		get{
			return BundleGlobal.LocalPath + "MemmoryLog.txt";
		}
	}

	void OnLevelWasLoaded(int level)
	{
		if(Application.loadedLevelName == "temp" && nextLevelName != string.Empty)
		{
			StartCoroutine(LoadNewLevel());
		}
	}


	public  void LoadLevel(string name)
	{
		nextLevelName = name;
		Application.LoadLevel("temp");
	}



	IEnumerator LoadNewLevel()
	{
		yield return Resources.UnloadUnusedAssets();
		System.GC.Collect(0,GCCollectionMode.Forced);
		lastGCTime = Time.realtimeSinceStartup;
		if(nextLevelName != string.Empty)
		{
			Singleton<BundleGlobal>.Instance.levelProgress = Application.LoadLevelAsync(nextLevelName);
		}
	}

	public static void ClearResource()
	{
        if (!quitGame)
        {
            if (inMainCity)
            {
                if (Time.realtimeSinceStartup - Singleton<CommonMemmory>.Instance.lastGCTime > DisTime)
                {
                }
            }
            else
            {
                if (!isGoodMobile)
                {
                    if (Time.realtimeSinceStartup - Singleton<CommonMemmory>.Instance.lastGCTime > DisTime * 2)
                    {
                    }
                }
            }
        }
	}

	public void ClearResourceImmediate(float t = 0.01f)
	{	
	}

	public void DestroyGameObject(GameObject obj)
	{
		if(obj != null)
		{
			GameObject.Destroy(obj);
			ClearResource();
		}
	}


	private IEnumerator ClearResources(bool isGC, float t = 0.01f)
	{
		lastGCTime = Time.realtimeSinceStartup;
		yield return new WaitForSeconds(t);
		yield return  Resources.UnloadUnusedAssets();	
		if(isGC)
		{
			System.GC.Collect(0,GCCollectionMode.Optimized);
		}
		Debug.Log("clear res");
		lastGCTime = Time.realtimeSinceStartup;
	}
	#region Log

	static string logpath
	{
		get{
			return BundleGlobal.LocalPath + "MyLog.txt";
		}
	}
	public static void Log(string txt)
	{
		Debug.Log(txt);

		if(!openLog) return;
		try
		{
			if(File.Exists(logpath) == false)
			{
				ClearLog();
			}
			var newContent = DateTime.Now.ToString() + ":" + txt + "\n";
			byte[] bts =   System.Text.Encoding.Default.GetBytes(newContent);

			if(bts.Length > 1024 * 1024 * 1024)
			{
				ClearLog();
			}

			FileStream stream = new FileStream(logpath,FileMode.Append);
			stream.Write(bts,0,bts.Length);
			stream.Close();
		}catch(Exception e)
		{
			Debug.LogError("Write MemoryLog Failed :" + e.Message);
		}
	}

	private static void ClearLog()
	{
		try
		{
			string str = string.Empty;
			byte[] bytes =   System.Text.Encoding.ASCII.GetBytes(str);
			FileStream stream = new FileStream(logpath,FileMode.Create);
			stream.Write(bytes,0,bytes.Length);
			stream.Close();

			Debug.Log("Clear Memory log");
		}catch(Exception e)
		{
			Debug.LogError("Clear MemoryLog Failed :" + e.Message);
		}
	}

	private void DebugLog()
	{
		string content = File.ReadAllText(logpath);
		Debug.Log(content);
	}
	#endregion
	#region Inner Debug

	private void ReadNormalObject()
	{
		obj["堆內存(M)usedHeapSize|"] = Tools.getSizeString(Profiler.usedHeapSize);
		obj["使用內存(M)GetTotalAllocatedMemory"] = Tools.getSizeString(Profiler.GetTotalAllocatedMemory());
		obj["Mono堆內存(M)GetMonoHeapSize"] = Tools.getSizeString(Profiler.GetMonoHeapSize());
		obj["Mono使用內存(M)GetMonoUsedSize"] = Tools.getSizeString(Profiler.GetMonoUsedSize());
		obj["臨時內存(M)GetTotalUnusedReservedMemory"] = Tools.getSizeString(Profiler.GetTotalUnusedReservedMemory());
		obj["遊戲申請的總內存(M)GetTotalReservedMemory"] = Tools.getSizeString(Profiler.GetTotalReservedMemory());

		obj["遊戲時間"] = Tools.getTimeString((int)Time.realtimeSinceStartup);
		obj["系統時間"] = DateTime.Now.ToString();
	}

	/// <summary>
	/// 遊戲物體的內存
	/// </summary>
	private void ReadSceneObject()
	{
		try
		{
			GameObject[] s = FindObjectsOfType(typeof(GameObject)) as GameObject[];
			float all = 0;
			for(int i = 0; i < s.Length; i ++)
			{
				if(s[i])
				{
					Component[] arr = s[i].GetComponents<Component>();
					int sum = 0;
					for(int j = 0; j < arr.Length; j ++)
					{
						if(arr[j] != null)
						{
							int temp = Profiler.GetRuntimeMemorySize(arr[j]);
							sum += temp;
						}
					}

					if(Tools.getSizeFloat((uint)sum) > minWriteSize &&  !obj.ContainsKey(s[i].name) )
					{
						obj[s[i].name] = Tools.getSizeString((uint)sum);
					}
					all += sum;
				}
			}
			obj["ALLGameObjectAndComponent(M)"] = Tools.getSizeString((uint)all);

		}catch(Exception ex)
		{
			Debug.LogError("ReadSceneObject Failed :" + ex.Message);
		}
	}

	/// <summary>
	/// 遊戲物體身上Texture的內存
	/// </summary>
	private void ReadTextureObject()
	{
		try
		{
			GameObject[] s = FindObjectsOfType(typeof(GameObject)) as GameObject[];
			if(s == null) return;
			float all = 0;
			int sum = 0;
			Dictionary<string,string> table = new Dictionary<string, string>();
			for(int i = 0; i < s.Length; i ++)
			{
				if(s[i] != null)
				{
					UIWidget wid = s[i].GetComponent<UIWidget>();
					if(wid != null && wid.mainTexture != null)
					{
						string key = wid.mainTexture.name + "(Texture)";
						if(table.ContainsKey(key))
						{
							continue;
						}
						uint temp = (uint)Profiler.GetRuntimeMemorySize(wid.mainTexture);
						if(Tools.getSizeFloat(temp) > minWriteSize) obj[key] = Tools.getSizeString(temp);
						table[key] = "exist";
						all += temp;
						sum ++;
					}
					Renderer render = s[i].renderer;
					if(render != null &&  render.renderer.material != null && render.renderer.material.mainTexture != null)
					{
						string key = render.renderer.material.mainTexture.name + "(Texture)";
						if(table.ContainsKey(key))
						{
							continue;
						}
						uint temp = (uint)Profiler.GetRuntimeMemorySize(render.renderer.material.mainTexture);
						uint temp2 = (uint)Profiler.GetRuntimeMemorySize(render);
						if(Tools.getSizeFloat(temp) > minWriteSize) 	obj[key] = Tools.getSizeString(temp);
						table[key] = "exist";
						all += temp;
						sum ++;

					}

				}
			}

			obj["ALLTextureSize(M)"] = Tools.getSizeString((uint)all);
			obj["Texture數量"] = sum.ToString();
			table = null;
		}catch(Exception ex)
		{
			Debug.LogError("ReadSceneObject Failed :" + ex.Message);
		}
	}

	private void ReadMeshObject()
	{
		float all = 0;
		GameObject[] s = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for(int i = 0; i < s.Length; i ++)
		{
			if(s[i] != null)
			{
				MeshFilter filter = s[i].GetComponent<MeshFilter>();
				if(filter != null)
				{
					Mesh mesh = filter.mesh;
					Debug.Log(Profiler.GetRuntimeMemorySize(filter));
					Debug.Log(Profiler.GetRuntimeMemorySize(mesh));
				}
			}
		}
		obj["ALLMeshSize(M)"] = Tools.getSizeString((uint)all);
	}

	private void ReadNGUIObject()
	{
		if(HomeUI.Instance == null) return;
		Transform trans = null;
		for(int i = 0; i < Singleton<sdGlobalDatabase>.Instance.UICamera.transform.childCount; i++)
		{
			trans = Singleton<sdGlobalDatabase>.Instance.UICamera.transform.GetChild(i);
			if(trans && trans.gameObject.activeInHierarchy && trans.name.Contains("Clone")){
				obj[trans.name] = "打開的UI";
			}
		}
		trans = null;
	}

	private void ReadBundleObject()
	{
		if(BundleGlobal.bundles != null)
		{
			int sum = 0;
			int globalCount = 0;
			int dontUnloadCount = 0;
			for(int i = 0; i < BundleGlobal.bundles.Length; i ++)
			{
				if(BundleGlobal.bundles[i] == null)
				{
					continue;
				}
				if(BundleGlobal.bundles[i].bundle == null)
				{
					continue;
				}
				if(BundleGlobal.bundles[i].itemInfo.isGlobal)
					globalCount++;
				if(BundleGlobal.bundles[i].dontUnload)
					dontUnloadCount++;
				sum ++;
			}
			obj["bundle數量"] = sum.ToString();
			obj["isGlobal數量"] = globalCount.ToString();
			obj["dontUnload數量"] = dontUnloadCount.ToString();
		}
	}

	private void SetDebugObect() 
	{
		if(InDebugCSV)
		{
			Dictionary<string,string> temp = new Dictionary<string, string>();
			foreach(var item in obj)
			{
				temp[item.Key] = item.Value;
			}
			obj.Clear();
			foreach(var item in temp)
			{
				obj[item.Key] = item.Key + ":" + item.Value;
			}
			temp = null;
		}
	}

	public void InitMemmoryCSV()
	{
		CancelInvoke();
		obj.Clear();

		string open = PlayerPrefs.GetString("mymemory");
		int doDebug = PlayerPrefs.GetInt("InDebugCSV");
        int time = PlayerPrefs.GetInt("MemoryTime", 1);
		if (time < 1) {
            time = 1;
		}

        if (doDebug == 0) {
            InDebugCSV = false;
        } else {
            InDebugCSV = true;
        }

		if(open == "open")
		{
			if(csv == null){
				csv = new CSVCreater(path);
			}
			InvokeRepeating("DoMemoryLog", time, time);	
		}
	}
	private void DoMemoryLog()
	{
		lock(_lock)
		{
			if(csv == null){
				csv = new CSVCreater(path);
			}
			obj.Clear();
			if(Index == 0 && csv.getIndex > 0)
			{
				obj[csv.getIndexName] = Index.ToString();
				csv.Add(obj);
			}
			ReadNormalObject();
			ReadNGUIObject();
			SetDebugObect();
			ReadBundleObject();
			Index ++;
			obj[csv.getIndexName] = Index.ToString();
			csv.Add(obj);
		}
	}

    public void OpenMemoryLog(int t)
    {
        PlayerPrefs.SetInt("MemoryTime", t);
        PlayerPrefs.SetString("mymemory", "open");
        InitMemmoryCSV();
        Debug.Log("OpenMemoryLog");
    }

	public void CloseMemoryLog()
	{
		PlayerPrefs.SetString("mymemory", "close");
        InitMemmoryCSV();
		Debug.Log("CloseMemoryLog");
	}
	public void ClearMemoryLog()
	{
		if(csv != null)
		{
			csv.Clear();
			csv = null;
		}
		InitMemmoryCSV();
	}

	public void OpenMemoryDebug(bool btrue)
	{
		PlayerPrefs.SetInt("InDebugCSV", btrue?1:0);
        InitMemmoryCSV();
		Debug.Log("OpenMemoryDebug   log : "+btrue);
	}

	#endregion

    #region gplus

    void OnApplicationPause(bool pause)
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        if (Application.platform == RuntimePlatform.Android)
        {
            if (pause)
            {
                GHome.GetInstance().Pause();
            }
            else
            {
                GHome.GetInstance().Resume();
            }
        }
#endif
    }
	
	public void OnChangeLevel(int lv)
	{
		RoleLv = lv;
#if UNITY_ANDROID && !UNITY_EDITOR
		if(Application.platform != RuntimePlatform.Android)
        return;

        string rName = string.Empty;
        sdPlayerInfo mInfo = SDNetGlobal.GetLastSelectRole();
        if (mInfo != null)
        {
            rName = mInfo.mRoleName;
        }
        RoleName = rName;
        
        ulong id = SDNetGlobal.lastSelectDBID;

        Hashtable ht = new Hashtable();
        ht.Add("roleId", id.ToString());
        ht.Add("roleName", rName);
        ht.Add("roleLevel", lv.ToString());
        ht.Add("zoneId", SDNetGlobal.serverId);
        ht.Add("zoneName", SDNetGlobal.serverName);
        Debug.Log("OnChangeLevel roleId " + id + "roleName" + rName + "roleLevel" + lv);
        string json = Procurios.Public.JSON.JsonEncode(ht);

		NameValueCollection parameters = new NameValueCollection();
		parameters.Add("ucAction", "loginGameRole");
		parameters.Add("data", json);
		GHome.GetInstance().DoExtend(1003, parameters, delegate(int extendCode, string extendMessage, NameValueCollection extendData)
		{
			Debug.Log("EnterGameGplus extend callback code " + extendCode + extendMessage + extendData);
			if (extendCode == 0)
			{
			}
		});
#endif
	}

    public void EnterGameGplus(string Name,string lv, string id)
    {
		Debug.Log("EnterGameGplus  serverId  Pay_AreaID====="+SDNetGlobal.serverId);

#if UNITY_ANDROID && !UNITY_EDITOR
        if (Application.platform != RuntimePlatform.Android)
        return;

        if (onlyonce)
        {

            Hashtable ht = new Hashtable();
            ht.Add("roleId", id);
            ht.Add("roleName", Name);
            ht.Add("roleLevel", lv);
            ht.Add("zoneId", SDNetGlobal.serverId);
            ht.Add("zoneName", SDNetGlobal.serverName);
            string json = Procurios.Public.JSON.JsonEncode(ht);

			NameValueCollection parameters = new NameValueCollection();
            Debug.LogError("EnterGameGplus  serverId  Pay_AreaID=====" + SDNetGlobal.serverId);
			parameters.Add("ucAction", "loginGameRole");
			parameters.Add("data", json);
			GHome.GetInstance().DoExtend(1003, parameters, delegate(int extendCode, string extendMessage, NameValueCollection extendData)
			{
				Debug.Log("EnterGameGplus extend callback code " + extendCode + extendMessage + extendData);
				if (extendCode == 0)
				{
				}
			});
			
            onlyonce = false;
			GHome.GetInstance().DoExtend(1008, parameters, delegate(int extendCode, string extendMessage, NameValueCollection extendData)
			{
				Debug.Log("EnterGameGplus  callback code " + extendCode + extendMessage + extendData);
				if (extendCode == 0)
				{
				}
			});
        }

#endif
    }

    public void CreateRole(string Name, string lv, string id)
    {
#if UNITY_ANDROID && !UNITY_EDITOR
        if (Application.platform != RuntimePlatform.Android)
        return;
		Hashtable ht = new Hashtable();
		ht.Add("roleId", id);
		ht.Add("roleName", Name);
		ht.Add("roleLevel", lv);
		ht.Add("zoneId", SDNetGlobal.serverId);
		ht.Add("zoneName", SDNetGlobal.serverName);
        string json = Procurios.Public.JSON.JsonEncode(ht);

		NameValueCollection parameters = new NameValueCollection();
		parameters.Add("ucAction", "loginGameRole");
		parameters.Add("data", json);
		GHome.GetInstance().DoExtend(1007, parameters, delegate(int extendCode, string extendMessage, NameValueCollection extendData)
		{
			Debug.Log("EnterGameGplus extend callback code " + extendCode + extendMessage + extendData);
			if (extendCode == 0)
			{
			}
		});
#endif
    }

	public void PauseByGplus()
	{
#if UNITY_ANDROID && !UNITY_EDITOR
		if(Application.platform != RuntimePlatform.Android)
		return;
#endif
	}

	private bool isPause = false;
	private bool isFocus = false;
	void OnEnable()
	{
		isPause = false;
		isFocus = false;
	}
	
	void OnPause()
	{
		Debug.Log("OnPause");
		PauseByGplus();
	}
	
	void OnResume()
	{
		sdEnterScene.Send_SC_GET_SERVER_TIME_REQ();
		Debug.Log("OnResume");
	}
	
	void OnApplicationPause()
	{
		if ( !isPause )
			OnPause();
		else
			isFocus = true;
		isPause = true;
	}
	
	void OnApplicationFocus()
	{
		if( isFocus )
		{
			OnResume();
			isPause = false;
			isFocus = false;
		}
		
		if( isPause )
			isFocus = true;
	}
	#endregion
}

public class CSVCreater
{
	private int _Index = 0;
	
	List<string> myKey = new List<string>();
	string _path = string.Empty;
	private string _IndexName = "Index";

	public CSVCreater(string path)
	{
		try
		{

			if(File.Exists(path) == false)
			{
				CreateCSVFormat(path);
			}


			string[] lines = File.ReadAllLines(path);
			if(lines.Length > 0)
				CreateKeyTable(lines[0],ref myKey);
			_path = path;
			_Index = lines.Length - 1;
			if(myKey.Count == 0)
			{
				myKey.Add(_IndexName); 
				WriteCSVLine(_path,_IndexName);
				_Index ++;
			}
			Debug.Log("current Index is "+ _Index);
			
			lines = null;
			GC.Collect();

		}catch(Exception ex)
		{
			Debug.LogError("CSVCreater  Failed :" + ex.Message);
		}
	}

	public string getIndexName
	{
		get{return _IndexName;}
	}

	public int getIndex
	{
		get{return _Index;}
	}

	public void Add(Dictionary<string, string> newLine)
	{

		//创建新的key列
		try {
			bool isAdd = false;
			foreach(var item in newLine)
			{
				if(!myKey.Contains(item.Key))
				{
					myKey.Add(item.Key);
					isAdd = true;
				}
			}
			//写入新的key
			if(isAdd)
			{
				WriteKeyTable(myKey);
				
			}
			if(newLine.ContainsKey(_IndexName) == false)
			{
				newLine[_IndexName] = (_Index + 1).ToString();
			}
			StringBuilder newAdd = new StringBuilder("\n");
			if(newLine.ContainsKey(myKey[0]))
			{
				newAdd.Append(newLine[myKey[0]]);
				newLine.Remove(myKey[0]);
			}
			else
			{
				newAdd.Append(",");
			}
			for(int i = 1; i < myKey.Count;i++)
			{	
				if(newLine.ContainsKey(myKey[i]))
				{
					newAdd.Append("," + newLine[myKey[i]]);
					newLine.Remove(myKey[i]);
				}
				else
				{
					newAdd.Append(",");
				}
			}
			WriteCSVLine(_path,newAdd.ToString());
			_Index ++;
			
			newLine.Clear();
		} catch (System.Exception ex) {
			Debug.LogError("Add CSVCreater Failed :" + ex.Message);
		}

	}

	public void Clear()
	{
		try
		{
			CreateCSVFormat(_path);
			Debug.Log("Clear CSVCreater path" + _path);
		}catch(Exception ex)
		{
			Debug.LogError("Clear CSVCreater Failed :" + ex.Message);
		}
	}

	public void DebugKey()
	{
		Debug.Log("---------------DebugKey---------------");
		string str = string.Empty;
		for(int i = 0; i < myKey.Count; i++)
		{
			str += i + " : " + myKey[i] +"   ";
		}
		Debug.Log(str);
	}

	public void DebugNewLine(Dictionary<string, string> obj)
	{
		Debug.Log("---------------NewLine---------------");
		string str = string.Empty;
		foreach(var item in obj)
		{
			str += item.Key + "  : " + item.Value + "  | ";
		}
		Debug.Log(str);
	}

	private void CreateCSVFormat(string path)
	{
		try
		{
			byte[] bom = {0xEF,0xBB, 0xBF};
			FileStream stream = new FileStream(path,FileMode.Create);
			stream.Write(bom,0,bom.Length);
			stream.Close();
		}catch(Exception ex)
		{
			Debug.LogError("CreateCSVFormat  Failed :" + ex.Message);
		}
	}

	private void WriteCSVLine(string path, string content)
	{
		try
		{
			if(File.Exists(path) == false)
			{
				CreateCSVFormat(path);
			}
			byte[] bts =   System.Text.Encoding.UTF8.GetBytes(content);
			FileStream stream = new FileStream(path,FileMode.Append);
			stream.Write(bts,0,bts.Length);
			stream.Close();

			Debug.Log("WriteCSV Succeed");
		}catch(Exception ex)
		{
			Debug.LogError("WriteCSV MemoryLog Failed :" + ex.Message);
		}
	}

	private void CreateKeyTable(string line0,ref List<string> KeyList)
	{
		KeyList.Clear();
		string[] strs = line0.Split(',');
		for(int i = 0; i < strs.Length; i++)
		{
			if(strs[i] != string.Empty)
				KeyList.Add(strs[i]);
		}
	}

	private void WriteKeyTable(List<string> KeyList)
	{
		string[] lines = File.ReadAllLines(_path);
		if(lines.Length == 0) return;
		if(KeyList.Count == 0) return;
		string line0 = lines[0];
		string line0New = KeyList[0];
		for(int i = 1; i < KeyList.Count;i++)
		{
			line0New = line0New + "," + KeyList[i];
		}
		if(line0New.Contains(line0) == false)
		{
			Debug.LogError("新寫的key可能出錯了： \nline0:"+line0+"\nnewad:"+line0New);
			return;
		}
		for(int i = 1; i < lines.Length; i++)
		{
			line0New = line0New + "\n" + lines[i];
		}
		CreateCSVFormat(_path);
		WriteCSVLine(_path,line0New);
		lines = null;
		Debug.Log("Write New\u3000key Success");

		GC.Collect();

	}

}
