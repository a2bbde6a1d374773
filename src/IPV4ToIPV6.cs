using UnityEngine;

public class IPV4ToIPV6
{
	/// <summary>
    /// 判断是否iPv6环境  
    /// </summary>  
    /// <returns>是true，否false</returns>  
    public static bool IsIPV6()
    {
        return false;
    }

    /// <summary>  
    /// IPv4地址转换为IPv6地址  
    /// </summary>  
    /// <param name="ipv4">IPv4地址</param>  
    /// <returns></returns>  
    public static string ConvertIpv4toIpv6(string ipv4)
    {
        string ipv6 = string.Empty;
        // Input that does not split into exactly four parts returns the empty string, and a part
        // that is not an integer makes int.Parse throw.
        string[] ss = ipv4.Split(new char[] { '.' });
        if (ss.Length == 4)
        {
            for (int i = 0; i < ss.Length; i++)
            {
                if (int.Parse(ss[i]) < 16)
                {
                    ss[i] = "0" + int.Parse(ss[i]).ToString("x");
                }
                else
                {
                    ss[i] = int.Parse(ss[i]).ToString("x");
                }
            }
            ipv6 = "64:ff9b::" + ss[0] + ss[1] + ":" + ss[2] + ss[3];
        }
        return ipv6;
    }  
  
    /// <summary>  
    /// URL地址进行IPv4和IPv6转换  
    /// </summary>  
    /// <param name="ipv4url">IPv4的URL地址</param>  
    /// <returns>IPv6的URL地址</returns>  
    public static string ConverIpv4URLtoIpv6URL(string ipv4url)  
    {  
        if (ipv4url.Contains("http://"))  
        {  
            string head = ipv4url.Substring(0, ipv4url.IndexOf("http://") + 7);  
            string other = ipv4url.Substring(ipv4url.IndexOf("http://") + 7);  
            if(other[0] >= '0' && other[0] <= '9'){
                string[] ss = new string[4];  
                for (int i = 0; i < 4; i++)   
                {  
                    if (i < 3)
                    {
                        ss[i] = other.Substring(0, other.IndexOf("."));
                        other = other.Substring(other.IndexOf(".") + 1);
                    }
                    else
                    { 
                        int index = 0;
                        for(int j = 0; j < other.Length; j++){
                            if(other[j] >= '0' && other[j] <= '9'){
                                index++;
                            }else{
                                break;    
                            }
                        }
                        ss[i] = other.Substring(0, index);
                        other = other.Substring(index);
                    }  

                    if (int.Parse(ss[i]) < 16)  
                    {  
                        ss[i] = "0" + int.Parse(ss[i]).ToString("x");  
                    }  
                    else  
                    {  
						ss[i] = int.Parse(ss[i]).ToString("x");  
					}  
				}  
				string ipv6url = head + "[64:ff9b::" + ss[0] + ss[1] + ":" + ss[2] + ss[3] + "]" + other;  
				Debug.Log("ipv6url === " + ipv6url);
				return ipv6url;  
			}else{
				return ipv4url;
			}
		}  
		else  
		{  
			return ipv4url;  
		}  
	}  

	public static string NewWWW(string url)  
	{  
		if(IsIPV6()){
			url = ConverIpv4URLtoIpv6URL(url);  
		}
        return url;
    }
}
