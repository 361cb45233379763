/*
 * Reads and writes single key=value entries in INI sections of one file using plain stream I/O.
 * The constructor stores the path, and the two public methods pass it to private scanners that
 * reopen the file on every call, so nothing is cached between calls. Reading streams lines until
 * the key is found inside the requested section. Writing rebuilds the whole text in memory,
 * inserts or replaces one line, then overwrites the file. Both trim each line, match section
 * headers exactly and match keys by a "Key=" prefix.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace QRCodeTicketsBoard
{
    /// <summary>
    /// ini配置文件的操作类
    /// </summary>
    public class Ini
    {
        /// <summary>
        /// Set once by the constructor and used as the file name for every read and write, so
        /// changes made to the file elsewhere are seen by the next call.
        /// </summary>
        private string path = string.Empty; //ini文件的路径

        /// <summary>  
        /// ini文件路径
        /// </summary>  
        /// <param name="iniFilePath">ini文件的路径</param>  
        public Ini(string iniFilePath)
        {
            this.path = iniFilePath;
        }

        /// <summary>  
        /// 使用 .net 内置函数(非windows内置api)读取配置值。
        /// </summary>  
        /// <param name="ApplicationName">文件 Key 节点名称</param>  
        /// <param name="KeyName">Key 节点的资源名称</param>  
        /// <param name="Default">如果配置文件中没到到内容将直接返回该参数所设置的值</param>  
        /// <param name="FileName">需要读取的资源文件绝对路径</param>  
        /// <returns></returns>  
        private string GetPrivateProfileString(string ApplicationName, string KeyName, string Default, string FileName)
        {
            // The header must equal this text exactly after trimming, so "[ net ]" or a different
            // letter case does not match "[net]".
            string strname = string.Format("[{0}]", ApplicationName); //用作解析的串
            // Keys match as a prefix that includes '=': "name=" matches "name=admin" and the value
            // is Substring(4 + 1) = "admin", but "name = admin" and "names=x" do not match.
            string strkeyname = KeyName + "=";//用作解析的串

            StreamReader reader = null; //定义一个 StreamReader 类
            try
            {
                string content = string.Empty;
                bool isfind = false; //是否找到

                //赋与初始值
                reader = new StreamReader(FileName, Encoding.Default);
                // An empty file gives null here, which becomes "" with EndOfStream true, so the
                // loop is skipped and Default is returned.
                content = reader.ReadLine(); //默认读取第一行
                content = (content == null? string.Empty :content.Trim());

                //判断有没有内容。
                while (content.Length > 0 || !reader.EndOfStream)
                {
                    //判断是否找到当前节点(如果不写这个判断就会导致别的节点下面的内容被读取)。
                    if (!isfind)
                    {
                        // Lines before the requested header are skipped, including keys of other
                        // sections and keys that have no section.
                        if (content == strname)
                        {
                            isfind = true;
                        }
                    }
                    else
                    {
                        //判断是否到了下一个节点。
                        if (content.StartsWith("[") && content.EndsWith("]"))
                        {
                            // Reaching the next header means the key is absent from the requested
                            // section, so the scan stops here instead of reading keys of the
                            // following section.
                            return Default;
                        }
                        else
                        {
                            //判断是否为要找的键。
                            if (content.StartsWith(strkeyname))
                            {
                                //找到相关内容。直接返回。
                                return content.Substring(KeyName.Length + 1); //读取内容(比如 name=admin , 那么就返回 admin)。
                            }
                        }
                    }
                    //循环读取下一行。
                    content = reader.ReadLine();
                    // At end of file null becomes "" and EndOfStream is true, which ends the loop;
                    // blank lines in the middle are also "" but not at end of stream, so the scan
                    // continues past them.
                    content = (content == null ? string.Empty : content.Trim());
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                //判断是否被实例。
                if (reader != null)
                {
                    // The finally block runs on every exit, including the early returns inside the
                    // loop and after a caught exception.
                    reader.Close(); //关闭读写器(释放所有资源)。
                }
            }


            // Reached when the section or the key is missing, or when opening or reading throws
            // (for example, a missing file), since the empty catch falls through to here.
            return Default;
        }

        /// <summary>  
        /// 使用 .net 内置函数(非windows内置api)写入文件
        /// </summary>  
        /// <param name="ApplicationName">创建修改的节点名称</param>  
        /// <param name="KeyName">节点名称下面的子节点名称</param>  
        /// <param name="Value">节点内容</param>  
        /// <param name="FileName">创建修改文件的绝对路径</param>  
        private void WritePrivateProfileString(string ApplicationName, string KeyName, string Value, string FileName)
        {
            // Section and key are matched by the same exact-header and "Key=" prefix rules as the
            // reader.
            string strname = string.Format("[{0}]", ApplicationName); //用作解析的串
            string strkeyname = KeyName + "=";//用作解析的串

            try
            {
                StringBuilder content = new StringBuilder(); // 创建字符类型构造函数的发生器(用作存储)。
                // True once the key=value line has been placed inside the loop, so it must not be
                // appended again after the loop.
                bool isupdata = false; // 是否更新了内容 
                // True once the requested header has been seen; from then on each line is checked
                // for the key or for the next header.
                bool isdone = false;  // 是否已做过一次。(一个节点下面只会做这一次/如果添加或者修改内容默认直接最后跳出)
                // False once the line is placed; every remaining line is then copied unchanged.
                bool iscontinue = true; // 是否继续检查别的节点。

                //赋与初始值
                StreamReader reader = new StreamReader(File.Open(FileName, FileMode.OpenOrCreate), Encoding.Default);//事先声明编码类型(用作存储格式)。
                // OpenOrCreate creates a missing file empty, so the first line is null and becomes
                // "".
                string values = reader.ReadLine(); //逐行读取

                values = (values == null ? string.Empty : values.Trim()); //判断是否为空

                // Every line is stored trimmed, so indentation is not kept in the rewritten file,
                // and the loop ends on an empty line at end of stream, so trailing blank lines are
                // dropped.
                while (values.Length > 0 || !reader.EndOfStream)
                {
                    //判断 iscontinue （已经完成了初次检查并且写入/修改。）
                    if (iscontinue)
                    {
                        //判断节点是否已经发生过改变 为 false。
                        if (!isdone)
                        {
                            // The separator goes only between lines, so the rebuilt text never
                            // starts with a newline.
                            content.Append(content.Length == 0 ? string.Empty : "\r\n");//换行
                            content.Append(values);//内容追加

                            //判断获得的这个节点是否需要新添加或者修改。
                            if (values == strname)
                            {
                                // The header itself was appended just above, so a new key line
                                // will follow it.
                                isdone = true; //是指当前节点已经是检查过得了，下次就不会在访问这次代码(第一次访问)。
                            }
                        }
                        else
                        {
                            //判断是否下个节点
                            if (values.StartsWith("[") && values.EndsWith("]"))
                            {
                                // The key is absent from the section, so the new line goes just
                                // before the next header, keeping it in the requested section:
                                // "[A]\r\nx=1\r\n[B]" written with A, y, 2 becomes
                                // "[A]\r\nx=1\r\ny=2\r\n[B]".
                                content.Append(string.Format("\r\n{0}={1}", KeyName, Value));//追加内容 
                                content.Append(string.Format("\r\n{0}", values));//继续写入从内容 (不能跟在上门，会直接导致下市面的内容也进入到上个节点里面去)。

                                isupdata = true;    //当前节点需要改变。
                                iscontinue = false; //跳出检查其他节点，检查是否有与之匹配应该进内容的节点。(相当于是已经添加完这次修改的内容就退出，提高效率)。
                            }
                            else if (values.StartsWith(strkeyname)) //给节点的内容赋值。 
                            {
                                // The old key line is not appended, only the new "Key=Value", so
                                // this replaces it. Only the first match is replaced; a later
                                // duplicate in the same section is copied, because iscontinue is
                                // now false.
                                content.Append(string.Format("\r\n{0}={1}", KeyName, Value)); //追加内容 

                                isupdata = true;    //当前节点需要改变。
                                iscontinue = false; //跳出检查其他节点，检查是否有与之匹配应该进内容的节点。(相当于是已经添加完这次修改的内容就退出，提高效率)。                         
                            }
                            else
                            {
                                content.Append(string.Format("\r\n{0}", values));//追加内容
                            }
                        }
                    }
                    else
                    {
                        // After the line has been placed, everything else is copied as read.
                        content.Append(string.Format("\r\n{0}", values));//追加内容
                    }
                    //循环读取下一行。
                    values = reader.ReadLine();
                    values = (values == null ? string.Empty : values.Trim());
                }

                //读取完后关闭资源
                reader.Close();

                //最后判断是否有新添加以及修改的节点。
                if (!isdone)
                {
                    // The section was never found, so its header is added at the end, with no
                    // leading newline if the file was empty.
                    content.Append(content.Length == 0 ? string.Empty : "\r\n");;
                    content.Append(string.Format("[{0}]", ApplicationName));//添加新的节点
                }

                ////单独判断节点是否下面是否需要添加，因为上面只是判断节点是否需要修改内容与位置(非常重要，漏了配置的时候会导致配置文件混乱)。
                if (!isupdata)
                {
                    // The key was not placed in the loop, either because the section was the last
                    // one (no next header came) or because its header was just appended. Either
                    // way, the line at the end lands inside it: an empty file written with net,
                    // ip, 1 becomes "[net]\r\nip=1".
                    content.Append(string.Format("\r\n{0}={1}", KeyName, Value));
                }

                //将全部内容重新写入配置文件。
                StreamWriter write = new StreamWriter(FileName, false, Encoding.Default);
                write.Write(content);
                write.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 读INI文件
        /// </summary>
        /// <param name="Section">节点名称如[TypeName]</param>
        /// <param name="Key">键</param>
        /// <param name="DefaultValue">默认值</param>
        /// <returns></returns>
        public string IniReadValue(string Section, string Key, string DefaultValue)
        {
            // The file is opened and scanned anew on each call.
            return GetPrivateProfileString(Section, Key, DefaultValue, this.path);
        }

        /// <summary>
        /// 写INI文件
        /// </summary>
        /// <param name="Section"></param>
        /// <param name="Key"></param>
        /// <param name="Value"></param>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Each call rereads and rewrites the whole file, so setting several keys costs one
            // full rewrite per key.
            WritePrivateProfileString(Section, Key, Value, this.path);
        }

    }
}
