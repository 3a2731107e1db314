/*
 * Identifies the machine by hashing the MAC address of an IP-enabled network adapter, sends that
 * hash and the product name to a web service, and treats the reply text as the registration
 * status. SFzhuce drives the flow: cpuid supplies the ID for the URL, getHtml fetches the reply,
 * and the reply is kept in SoftInfo for callers.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace 定时关机
{
    class login
    {
        private string softinfo;
        public string softname="Timedswitching";
        public string SoftInfo
        {
            set
            {
                softinfo = value;
            }
            get
            {
                return softinfo;
            }
        }
        public string cpuid()
        {
            //返回网卡MAC地址的哈希值
            try
            {
                string HDID = "";
                ManagementClass MC = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = MC.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // Only IP-enabled adapters count, and the loop stops at the first one, so the
                    // ID follows WMI's enumeration order; if none match, an empty string is
                    // hashed.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        HDID = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc = null;
                MC = null;
                return HashString(HDID);

            }
            catch
            {
                // This message is returned in place of a hash, and SFzhuce then sends it as the
                // ID.
                return "编码发生错误！";

            }
            finally
            {

            }

        }
        private string HashString(String sInputString)
        {
            MD5 hasher = MD5.Create();
            // The 16 MD5 bytes become uppercase hex such as "AB-CD-…"; removing the dashes leaves
            // 32 characters.
            String sHashedString = BitConverter.ToString(hasher.ComputeHash(Encoding.Default.GetBytes(sInputString))).Replace("-", "");
            return sHashedString;
        }
        public  string getHtml(string url)
        {
            try 
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                //声明一个StreamReader,用于将流读出到一个字符串

                Stream stream = response.GetResponseStream();

                StreamReader streamReader = new StreamReader(stream, Encoding.GetEncoding("GB2312"));

                string html = streamReader.ReadToEnd();

                streamReader.Close();
                response.Close();

                return html;
            }

            catch
            {
                // Any failure in the request or the read gives this fixed text, which SFzhuce
                // checks for.
                return "网络验证失败";

            }


        }
        
       
        public bool SFzhuce()
        {
            string id = cpuid();
            string url = "http://www.registration-service.example/softlogin/index.asp?softname="+softname+"&softid=" + id;
           string sResult= getHtml(url);
            // Spaces are removed before the comparisons and before the reply is stored in
            // SoftInfo.
            sResult = sResult.Replace(" ", "");
            SoftInfo =sResult;
            // Replies longer than 20 characters, such as a whole page, also count as unregistered.
            if (sResult=="未注册" || sResult=="网络验证失败" ||sResult.Length >20){return false;}
            else  return  true;
        }

    }
}
