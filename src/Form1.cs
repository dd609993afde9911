/*
 * A Windows Forms tool that loads an XML data-model file named in txtFilePath, walks its o:Table
 * and o:Column elements, and either rewrites their Code values or writes derived text into the
 * folder in txtOutPath. getPinYin turns a Chinese name into a Pinyin identifier under the settings
 * in txtFullCount, chkSplitor and chkAutoFull, and is shared by the renaming, date-column and
 * user-SQL handlers. Each handler reloads the file from txtFilePath and writes to its own fixed
 * file name (1.xml, tablecomment.properties, 11111.xml, 2.xml, 3.xml, sys_user.sql,
 * sys_role_user.sql), so a change made by one handler is seen by another only if txtFilePath is
 * pointed at that output.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.International.Converters.PinYinConverter;

namespace pdmCHS2PinYin
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// InitializeComponent creates the controls and wires the Click handlers, so it must run
        /// before any handler reads a control's value.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The path box is changed only when the dialog returns OK; cancelling keeps the previous
        /// path.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK )
            {
                txtFilePath.Text = openFileDialog1.FileName;
            }
        }

       
        /// <summary>
        /// Builds the identifier one character at a time: the first fullCount characters become
        /// capitalised syllables, later ones become single capital letters, and the first
        /// non-Chinese character ends the conversion.
        /// </summary>
        private String getPinYin(String input) {
            // The three settings are read on every call, so edits in the form apply to the next
            // conversion; a non-integer in txtFullCount throws FormatException here.
            Int32 fullCount = Int32.Parse(txtFullCount.Text);
            Boolean splitor = chkSplitor.Checked;
            Boolean autoFull = chkAutoFull.Checked;
            // These whole names map to fixed identifiers before any prefix stripping or Pinyin
            // lookup; btnIdentity relies on the column code "id" produced here.
            if ("主键" == input) return "id"; 
            if ("添加日期" == input) return "AddDate";
            if ("更新日期" == input) return "UpdateDate";
            //指示符
            if (input.StartsWith("是否是")) input = input.Substring(3);
            // The three-character prefix is tested first because stripping only two characters
            // from a name starting "是否是" would leave a leading "是".
            if (input.StartsWith("是否")) input = input.Substring(2);

            String result = "";
            Int32 count = 0;
            foreach (Char s in input)
            {
         
                // For a name such as "用户ID" with fullCount 3, "用" and "户" become "YongHu", then
                // 'I' is not a Chinese character and "YongHu" is returned; a name with no leading
                // Chinese character is returned unchanged.
                if (!ChineseChar.IsValidChar(s))
                {
                    if (String.IsNullOrEmpty(result))
                    {
                        return input;
                    }
                    else
                    {
                        return result;
                    }
                }
                count++;
                string pinyin = null;
                // These characters get a fixed reading instead of the library's first listed
                // reading.
                if (s == '重') pinyin = "ZHONG1";
                else if (s == '拓') pinyin = "TUO1";
                else if (s == '区') pinyin = "QU1";
                else if (s == '广') pinyin = "GUANG1"; else if (s == '地') pinyin = "DI1"; else if (s == '系') pinyin = "XI1"; else if (s == '期') pinyin = "QI1"; else if (s == '其') pinyin = "QI1"; else if (s == '拆') pinyin = "CHAI1"; else if (s == '合') pinyin = "HE1";
                else if (s == '单') pinyin = "DAN1"; else if (s == '综') pinyin = "ZONG1"; else if (s == '厂') pinyin = "CHANG1"; else if (s == '招') pinyin = "ZHAO1"; else if (s == '家') pinyin = "JIA1"; else if (s == '红') pinyin = "HONG1"; else if (s == '校') pinyin = "XIAO1"; else if (s == '种') pinyin = "ZHONG1"; else if (s == '殖') pinyin = "ZHI1"; else if (s == '提') pinyin = "TI1"; else
                {
                    ChineseChar chineseChar = new ChineseChar(s);
                    // Library readings are upper case with a trailing tone digit, such as
                    // "ZHONG1"; the formatting below relies on that shape.
                    pinyin = chineseChar.Pinyins[0];
                }

                // With fullCount 3, a five-character name spells characters 1 to 3 in full and
                // abbreviates 4 and 5; a four-character name with chkAutoFull set spells all four
                // in full, since 4 == 3 + 1. input.Length counts any non-Chinese tail and is
                // measured after prefix stripping.
                if (count <= fullCount || (autoFull && input.Length == fullCount + 1))
                {
                    // "ZHONG1" becomes "Z" plus "hong": the first letter is capitalised and
                    // Substring drops both that letter and the tone digit.
                    result += pinyin[0].ToString().ToUpper() + pinyin.Substring(1, pinyin.Length - 2).ToLower();
                }
                else
                {

                    // The underscore is added once, before the first abbreviated character, so a
                    // five-character name gives something like "XxxYyyZzz_AB".
                    if (count == fullCount + 1 && splitor)
                    {
                        result += "_";
                    }
                    if (count > fullCount)
                    {
                        result += pinyin[0].ToString().ToUpper();
                    }
                }
            }
             
            // An empty input never enters the loop and yields an empty string.
            return result; 
                
        }

        /// <summary>
        /// Renames table and column Code values to Pinyin and saves the result as 1.xml in the
        /// output folder; the source file is not overwritten.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // The button is disabled during the run and re-enabled in finally, even when loading
            // or saving throws.
            btnRun.Enabled = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, the loader does not fetch external DTDs or entities referenced
                // by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(txtFilePath.Text);
                XmlWriterSettings setting = new XmlWriterSettings() ;
                setting.Indent = false;
                setting.Encoding = Encoding.UTF8;

                // The model file's elements use the namespace URIs "attribute", "collection" and
                // "object"; the a, c and o prefixes bound here are what every XPath below depends
                // on.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                //添加命名空间
                nsmgr.AddNamespace("a", "attribute");
                nsmgr.AddNamespace("c", "collection");
                nsmgr.AddNamespace("o", "object");
                // Only tables under the first c:Tables element are processed; a file without one
                // throws NullReferenceException here.
                XmlNodeList list = xmlDoc.SelectSingleNode("//c:Tables", nsmgr).SelectNodes(".//o:Table", nsmgr);
             
                foreach (XmlElement tableNode in list)
                {
                    string tableName = tableNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                    // The table with this name and every table whose code starts with "sys_" (any
                    // case) keep their codes and columns untouched.
                    if (tableName.Equals("调查表")) continue;
                    String tableCode = tableNode.SelectSingleNode("./a:Code",nsmgr).InnerText ;
                    if (tableCode.StartsWith("sys_", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    if (chkBM.Checked)
                    {
                        // With the default prefix "gz_", a table code becomes "gz_" followed by
                        // the Pinyin of the table name.
                        tableNode.SelectSingleNode("./a:Code", nsmgr).InnerText = txtTBNamePrefix.Text + getPinYin(tableName);
                    }
                    XmlNodeList columnList = tableNode.SelectSingleNode(".//c:Columns", nsmgr).SelectNodes(".//o:Column", nsmgr);
                    foreach (XmlElement columnNode in columnList)
                    {

                        String ChineseName = columnNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                        // A column whose name ends in "id" (any case) but is not exactly "id" gets
                        // "Id" appended, so "用户ID" becomes "YongHu" + "Id" = "YongHuId".
                        columnNode.SelectSingleNode("./a:Code", nsmgr).InnerText = getPinYin(ChineseName) + (!"id".Equals(ChineseName, StringComparison.OrdinalIgnoreCase) && ChineseName.EndsWith("id", StringComparison.OrdinalIgnoreCase) ? "Id" : "");
                    }
                }
                // The output path is the folder text plus a backslash and a fixed file name, so
                // each run replaces the previous 1.xml.
                XmlWriter output = XmlWriter.Create(txtOutPath.Text +"\\1.xml", setting);
                xmlDoc.Save(output);
                output.Close();
            }
            finally
            {
                btnRun.Enabled = true;
            }
            // Reached only when the try block completes; an exception skips this message.
            MessageBox.Show("ok");

        }
        /// <summary>
        /// 转为Unicode并去case安全性，在Properties中
        /// </summary> 
        /// <param name="input"></param>
        /// <returns></returns>
        private string getPropertiesEnc(String input) {
            string r = "";
            foreach (var ch in input) {
                if (ch < 255) { r += ch; continue; }
                r += "\\u" + Convert.ToString(ch, 16).PadLeft(4, '0');
            }
            return r;
        }

        /// <summary>
        /// Writes one "code=name" line per table and one "tablecode.columncode=name" line per
        /// column, with names escaped by getPropertiesEnc; unlike btnRun, no table is skipped.
        /// </summary>
        private void btnMakeProperties_Click(object sender, EventArgs e)
        {
            // The run button is disabled for the duration, not the button that was clicked.
            btnRun.Enabled = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(txtFilePath.Text);
                XmlWriterSettings setting = new XmlWriterSettings();
                setting.Indent = false;
                setting.Encoding = Encoding.UTF8;

                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                //添加命名空间
                nsmgr.AddNamespace("a", "attribute");
                nsmgr.AddNamespace("c", "collection");
                nsmgr.AddNamespace("o", "object");
                XmlNodeList list = xmlDoc.SelectSingleNode("//c:Tables", nsmgr).SelectNodes(".//o:Table", nsmgr);

                // StreamWriter creates or overwrites tablecomment.properties in the output folder.
                using (StreamWriter sr= new StreamWriter(txtOutPath.Text +"\\tablecomment.properties"))
                {
                    foreach (XmlElement tableNode in list)
                    {
                        String tableName = tableNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                        // Table and column codes are lower-cased for the keys, so "gz_YongHu" is
                        // written as "gz_yonghu".
                        String tableCode = tableNode.SelectSingleNode("./a:Code", nsmgr).InnerText.ToLower();
                        sr.WriteLine( tableCode + "=" +getPropertiesEnc(tableName));
                        XmlNodeList columnList = tableNode.SelectSingleNode(".//c:Columns", nsmgr).SelectNodes(".//o:Column", nsmgr);
                        foreach (XmlElement columnNode in columnList)
                        {
                            String columnName = columnNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                            String columnCode = columnNode.SelectSingleNode("./a:Code", nsmgr).InnerText.ToLower();
                            sr.WriteLine(tableCode + "." + columnCode + "=" + getPropertiesEnc(columnName));
                        }
                    }
                    sr.Close();
                }
            }
            finally
            {
                btnRun.Enabled = true;
            }
            MessageBox.Show("ok");
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes a sequence of table elements, each with columnOverride children, into 11111.xml
        /// for every table in the file; there is no try/finally, so an exception leaves no message
        /// and no button state to restore.
        /// </summary>
        private void btnMakeTableConfig_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(txtFilePath.Text);
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = false;
            setting.Encoding = Encoding.UTF8;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
            //添加命名空间
            nsmgr.AddNamespace("a", "attribute");
            nsmgr.AddNamespace("c", "collection");
            nsmgr.AddNamespace("o", "object");
            XmlNodeList list = xmlDoc.SelectSingleNode("//c:Tables", nsmgr).SelectNodes(".//o:Table", nsmgr);

            // The file holds only table elements, one after another, each preceded by an XML
            // comment with the table's Chinese name.
            using (StreamWriter sr = new StreamWriter(txtOutPath.Text + "\\11111.xml")) 
            {
            foreach (XmlElement tableNode in list) {
                String tableName = tableNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                String tableCode = tableNode.SelectSingleNode("./a:Code", nsmgr).InnerText;
                String domainObjectName = tableCode ;

                if (tableCode.StartsWith("sys_", StringComparison.OrdinalIgnoreCase))
                {
                   // A code such as "sys_user" becomes "Sys_User": "Sys_" plus the fifth character
                   // upper-cased plus the rest.
                   domainObjectName = "Sys_" + domainObjectName.Substring(4, 1).ToUpper() + domainObjectName.Substring(5);  
                }
                else if (txtTBNamePrefix.Text.Length > 0) {
                    // The prefix is removed by length without checking that the code begins with
                    // it, so with "gz_" the code "gz_YongHu" gives "YongHu"; a code shorter than
                    // the prefix throws.
                    domainObjectName = domainObjectName.Substring(txtTBNamePrefix.Text.Length);
                }
                sr.WriteLine(String.Format("    <!-- {0} -->",  tableName));
                sr.WriteLine(String.Format("    <table schema=\"\" tableName=\"{0}\" domainObjectName=\"{1}\">", tableCode ,domainObjectName)); 
                
                // Only the first column in document order that has an a:Identity element is
                // considered, and a generatedKey line is written only if its text is "1".
                XmlNode identityNode = tableNode.SelectSingleNode("./c:Columns/o:Column/a:Identity", nsmgr);
                if (null != identityNode && "1" == identityNode.InnerText)
                {
                    sr.WriteLine(String.Format("    \t<generatedKey column=\"{0}\" sqlStatement=\"Mysql\" identity=\"true\" />",  identityNode.ParentNode.SelectSingleNode("./a:Code", nsmgr).InnerText));
                }
                XmlNodeList columnList = tableNode.SelectSingleNode(".//c:Columns", nsmgr).SelectNodes(".//o:Column", nsmgr);
                
                
                foreach (XmlElement columnNode in columnList)
                {
                    
                    String columnChName = columnNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                    String columnCode= columnNode.SelectSingleNode("./a:Code", nsmgr).InnerText;
                    String dataType = columnNode.SelectSingleNode("./a:DataType", nsmgr).InnerText;
                    
                    // The property name is the column code with its first character lower-cased,
                    // so "AddDate" becomes "addDate"; an empty code throws here.
                    sr.WriteLine(String.Format("    \t<columnOverride column=\"{0}\" property=\"{1}\"></columnOverride>", columnCode, columnCode.Substring(0,1).ToLower()+columnCode.Substring(1)));
                    
                   
                } 
                sr.WriteLine("    </table>");
            }
            sr.Close();
            } 
            MessageBox.Show("ok");
        }
        /// <summary>
        ///  设置主键自增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIdentity_Click(object sender, EventArgs e)
        {
            // Marks the primary-key column of each table as auto-increment by inserting a:Identity
            // = 1, then saves the document as 2.xml.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(txtFilePath.Text);
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = false;
            setting.Encoding = Encoding.UTF8;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
            //添加命名空间
            nsmgr.AddNamespace("a", "attribute");
            nsmgr.AddNamespace("c", "collection");
            nsmgr.AddNamespace("o", "object");
            XmlNodeList list = xmlDoc.SelectSingleNode("//c:Tables", nsmgr).SelectNodes(".//o:Table", nsmgr);

            foreach (XmlElement tableNode in list)
            {


                XmlNodeList columnList = tableNode.SelectSingleNode(".//c:Columns", nsmgr).SelectNodes(".//o:Column", nsmgr);


                foreach (XmlElement columnNode in columnList)
                {
                    String columnChName = columnNode.SelectSingleNode("./a:Name", nsmgr).InnerText;
                    String columnCode = columnNode.SelectSingleNode("./a:Code", nsmgr).InnerText;
                    // Both the Chinese name and the exact code "id" must match, which is the pair
                    // btnRun produces through getPinYin's fixed mapping.
                    if ("主键" == columnChName && "id" == columnCode) { 
                        if (null!=columnNode.SelectSingleNode("./a:Identity", nsmgr)) continue;
                        XmlNode mandatoryNode = columnNode.SelectSingleNode("./a:Mandatory", nsmgr);
                        if (mandatoryNode == null)
                        {
                            continue;
                        }
                        // The new element is created in the "attribute" namespace with the a
                        // prefix and placed directly before a:Mandatory; columns without
                        // a:Mandatory are left as they are.
                        XmlElement identityNode = xmlDoc.CreateElement("a:Identity", "attribute");
                        identityNode.InnerText = "1";
                        mandatoryNode.ParentNode.InsertBefore(identityNode, mandatoryNode); 
                    }

                }
                
                
            }
            // Tables are modified in memory only; the loaded source file is not written back.
            XmlWriter output = XmlWriter.Create(txtOutPath.Text +"\\2.xml", setting);
            xmlDoc.Save(output);
            output.Close();
            MessageBox.Show("ok");
        }

        /// <summary>
        /// Adds the two date columns to the one table with code QiYeJiBXX and saves the document as
        /// 3.xml; if no table has that code, the lookup returns null and ParentNode throws.
        /// </summary>
        private void btnAddDate_Click(object sender, EventArgs e)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(txtFilePath.Text);
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = false;
            setting.Encoding = Encoding.UTF8;

            XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
            //添加命名空间
            nsmgr.AddNamespace("a", "attribute");
            nsmgr.AddNamespace("c", "collection");
            nsmgr.AddNamespace("o", "object");
            // The match is on the a:Code text, and ParentNode climbs from that a:Code element to
            // its o:Table.
            XmlNode tableNode=   xmlDoc.SelectSingleNode("//c:Tables/o:Table/a:Code[text()='QiYeJiBXX']", nsmgr).ParentNode;
            XmlNode columnsNode = tableNode.SelectSingleNode("./c:Columns", nsmgr);
            // id is kept across both names, so the search for the second column's Id starts where
            // the first ended.
            Int32 id = 1;
            foreach (String name in new String[] { "添加日期", "更新日期" })
            {
                // A column whose a:Name already equals the name is left alone, so running this
                // twice on 3.xml adds nothing.
                if (null != columnsNode.SelectSingleNode("./o:Column[a:Name='" + name + "']", nsmgr)) continue;
                // The new column takes the first Id of the form o1, o2, ... that no element has.
                while (null != xmlDoc.SelectSingleNode("//*[@Id='o" + id + "']")) id++;
                XmlElement columnNode = xmlDoc.CreateElement("o:Column", "object");
                columnNode.SetAttribute("Id", "o" + id);
                String[] attributes = { "ObjectID", "Name", "Code", "DataType" };
                // Each column gets a fresh upper-case GUID as ObjectID, and its Code comes from
                // getPinYin's fixed mapping, giving "AddDate" and "UpdateDate".
                String[] values = { Guid.NewGuid().ToString().ToUpper(), name, getPinYin(name), "datetime" };
                for (int i = 0; i < attributes.Length; i++)
                {
                    XmlElement attributeNode = xmlDoc.CreateElement("a:" + attributes[i], "attribute");
                    attributeNode.InnerText = values[i];
                    columnNode.AppendChild(attributeNode);
                }
                // The column is appended to the document before the next iteration, so its Id is
                // found by the next free-Id search and not reused.
                columnsNode.AppendChild(columnNode);
            }
            XmlWriter output = XmlWriter.Create(txtOutPath.Text +"\\3.xml", setting);
            xmlDoc.Save(output);
            output.Close();
            MessageBox.Show("ok");
        }

        /// <summary>
        /// Writes one sys_user insert per name to sys_user.sql, with the shortname derived from the
        /// name through getPinYin.
        /// </summary>
        private void btnMkUser_Click(object sender, EventArgs e)
        {
            String names="管理员,用户一,用户二,用户三,用户四,用户五,用户六,用户七,用户八,用户九,用户十,用户十一,用户十二,用户十三,用户十四,用户十五,用户十六,用户十七,用户十八,用户十九,用户二十,用户二十一,用户二十二,用户二十三,用户二十四,用户二十五,用户二十六,用户二十七,用户二十八,用户二十九,用户三十,用户三十一,用户三十二,用户三十三,用户三十四,用户三十五,用户三十六,用户三十七,用户三十八";
            String numbers = "13888888888,13800000001,13800000002,13800000003,13800000004,13800000005,13800000006,13800000007,13800000008,13800000009,13800000010,13800000011,13800000012,13800000013,13800000014,13800000015,13800000016,13800000017,13800000018,13800000019,13800000020,13800000021,13800000022,13800000023,13800000024,13800000025,13800000026,13800000027,13800000028,13800000029,13800000030,13800000031,13800000032,13800000033,13800000034,13800000035,13800000036,13800000037,13800000038";
            String[] namesArray = names.Split(',');
            String[] numberArray = numbers.Split(',');
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < namesArray.Length; i++)
            {
                // Spaces are removed before conversion and the result is lower-cased, so a
                // three-character name with fullCount 3 gives three full syllables in lower case.
                sb.Append("insert into sys_user(name,pwd,shortname) values('").Append(namesArray[i]).Append("','PASSWORD_HASH_PLACEHOLDER','").Append(getPinYin(namesArray[i].Replace(" ","")).ToLower()).AppendLine("');");                
            }
            // File.WriteAllText replaces any existing sys_user.sql.
            File.WriteAllText(txtOutPath.Text + "\\sys_user.sql", sb.ToString());
            MessageBox.Show("ok");
        }
        /// <summary>
        ///  分类授权  角色账户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Element i of roleids pairs with group i of users; each list has 22 entries, so every
            // role has a user group.
            string roleids = "5;6;7;8;9;10;11;12;13;14;15;16;17;18;19;20;21;22;23;24;25;26";
            string users = "27,29,33;37,34,36;27,29,33;27,29,33;38,12,33;32,30;32,30;16,18;30;35,16;16;29;28;28;17;17;31;34;30;28;12;31";

            String[] roleArray = roleids.Split(';');
            String[] userArray = users.Split(';');
            StringBuilder sb = new StringBuilder();
            // Each role yields one insert per user in its group, so role 5 with group "27,29,33"
            // produces three rows.
            for (int i = 0; i < roleArray.Length; i++)
            {
                string[] uArray = userArray[i].Split(',');
                foreach (string u in uArray)
                {
                    // Both ids are inserted unquoted, as numeric literals.
                    sb.AppendFormat("insert into sys_role_user(roleid,userid) values({0},{1});", roleArray[i], u);
                    sb.AppendLine();
                }
            }
            File.WriteAllText(txtOutPath.Text + "\\sys_role_user.sql", sb.ToString());
            MessageBox.Show("ok");
        }
    }
}
