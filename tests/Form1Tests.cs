/*
 * Drives Form1 end to end through reflection. Each test gets a fresh form whose input box points
 * at model.pdm beside the test binaries and whose output box points at a new random temp folder,
 * which is deleted on disposal. Click fires a private handler the way the window would, Load and
 * Code read the resulting XML through XPath, and PinYin calls the private converter directly.
 * Several tests chain jobs, feeding one job's output file back in as the next input, so they
 * depend on the file names each job writes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace pdmCHS2PinYin.Tests
{
    // Each test drives the real Form1 as a click in the window does: the boxes are set and the
    // private click handler is invoked, and the "ok" box at the end of each job is closed.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from the form's default
        /// checkbox and text settings.
        /// </summary>
        private readonly Form1 form = new Form1();
        private readonly String outPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly String model = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.pdm");

        public Form1Tests()
        {
            Directory.CreateDirectory(outPath);
            Set("txtFilePath", model);
            Set("txtOutPath", outPath);
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(outPath, true);
        }

        /// <summary>
        /// A misspelt name makes GetField return null, so the call fails with
        /// NullReferenceException; a wrong T fails the cast.
        /// </summary>
        private T Field<T>(String name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Set(String textBox, String text)
        {
            Field<TextBox>(textBox).Text = text;
        }

        /// <summary>
        /// The handler blocks in a modal message box, whose own message loop still dispatches this
        /// UI-thread timer. Every 100 ms the timer closes any open form except the main one, which
        /// lets the handler return. Without the timer the test would hang on the first box.
        /// </summary>
        private void Click(String handler)
        {
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        open.Close();
                    }
                };
                timer.Start();
                // Any exception the handler throws arrives wrapped in TargetInvocationException,
                // and the timer is disposed only after the handler returns.
                typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new Object[] { null, EventArgs.Empty });
            }
        }

        private String PinYin(String input)
        {
            return (String)typeof(Form1).GetMethod("getPinYin", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new Object[] { input });
        }

        /// <summary>
        /// The file's elements sit in namespaces whose URIs are the bare strings attribute and
        /// object, so XPath matches nothing unless the a and o prefixes are bound to them.
        /// </summary>
        private XmlNamespaceManager Load(String file, out XmlDocument doc)
        {
            doc = new XmlDocument();
            doc.Load(Path.Combine(outPath, file));
            var nsmgr = new XmlNamespaceManager(doc.NameTable);
            nsmgr.AddNamespace("a", "attribute");
            nsmgr.AddNamespace("o", "object");
            return nsmgr;
        }

        /// <summary>
        /// Without a column name this selects the table's own Code; with one it selects the Code of
        /// the matching column anywhere beneath that table. A missing node makes InnerText throw.
        /// </summary>
        private static String Code(XmlDocument doc, XmlNamespaceManager nsmgr, String tableName, String columnName = null)
        {
            String table = "//o:Table[a:Name='" + tableName + "']";
            return doc.SelectSingleNode(columnName == null ? table + "/a:Code" : table + "//o:Column[a:Name='" + columnName + "']/a:Code", nsmgr).InnerText;
        }

        [Fact]
        public void RunGivesTablesAndColumnsPinYinCodes()
        {
            Click("btnRun_Click");

            XmlDocument doc;
            var nsmgr = Load("1.xml", out doc);
            // Most table codes are expected as gz_ plus the converted name, but 用户 is expected as
            // sys_user, and key and date columns get fixed codes.
            Assert.Equal("gz_QiYeJiBXX", Code(doc, nsmgr, "企业基本信息"));
            Assert.Equal("id", Code(doc, nsmgr, "企业基本信息", "主键"));
            Assert.Equal("AddDate", Code(doc, nsmgr, "企业基本信息", "添加日期"));
            Assert.Equal("YongHuId", Code(doc, nsmgr, "企业基本信息", "用户id"));
            Assert.Equal("sys_user", Code(doc, nsmgr, "用户"));
            Assert.Equal("name", Code(doc, nsmgr, "用户", "名称"));
            Assert.Equal("gz_dcb", Code(doc, nsmgr, "调查表"));
            Assert.Equal("wt", Code(doc, nsmgr, "调查表", "问题"));
        }

        [Fact]
        public void RunLeavesTableCodesWhenTableNamesAreNotChecked()
        {
            // Unchecking chkBM must drop the gz_ prefix from table codes while column codes stay
            // unchanged.
            Field<CheckBox>("chkBM").Checked = false;
            Click("btnRun_Click");

            XmlDocument doc;
            var nsmgr = Load("1.xml", out doc);
            Assert.Equal("QiYeJiBXX", Code(doc, nsmgr, "企业基本信息"));
            Assert.Equal("YongHuId", Code(doc, nsmgr, "企业基本信息", "用户id"));
        }

        [Fact]
        public void MakePropertiesWritesEscapedComments()
        {
            Click("btnMakeProperties_Click");

            String[] lines = File.ReadAllLines(Path.Combine(outPath, "tablecomment.properties"));
            Assert.Equal(@"qiyejibxx=\u4f01\u4e1a\u57fa\u672c\u4fe1\u606f", lines[0]);
            Assert.Equal(@"qiyejibxx.id=\u4e3b\u952e", lines[1]);
            Assert.Equal(@"qiyejibxx.yhid=\u7528\u6237id", lines[3]);
            Assert.Equal(@"sys_user=\u7528\u6237", lines[4]);
            Assert.Equal(9, lines.Length);
        }

        [Fact]
        public void MakeTableConfigWritesATablePerTable()
        {
            Click("btnRun_Click");
            // The config job reads the file the run just wrote, so its tables already carry their
            // converted codes.
            Set("txtFilePath", Path.Combine(outPath, "1.xml"));
            Click("btnMakeTableConfig_Click");

            String config = File.ReadAllText(Path.Combine(outPath, "11111.xml"));
            Assert.Contains("    <!-- 企业基本信息 -->", config);
            Assert.Contains("<table schema=\"\" tableName=\"gz_QiYeJiBXX\" domainObjectName=\"QiYeJiBXX\">", config);
            Assert.Contains("<table schema=\"\" tableName=\"sys_user\" domainObjectName=\"Sys_User\">", config);
            Assert.Contains("<table schema=\"\" tableName=\"gz_dcb\" domainObjectName=\"dcb\">", config);
            Assert.Contains("<columnOverride column=\"YongHuId\" property=\"yongHuId\"></columnOverride>", config);
            Assert.Single(config.Split('\n'), l => l.Contains("<generatedKey"));
            Assert.Contains("\t<generatedKey column=\"id\" sqlStatement=\"Mysql\" identity=\"true\" />", config);
            Assert.Equal(6, config.Split('\n').Count(l => l.Contains("<columnOverride")));
        }

        [Fact]
        public void IdentityMarksEachPrimaryKeyOnce()
        {
            // Running the job again on its own output checks that it is idempotent: there are
            // still two Identity elements, each in a 主键 column and placed just before Mandatory.
            Click("btnIdentity_Click");
            Set("txtFilePath", Path.Combine(outPath, "2.xml"));
            Click("btnIdentity_Click");

            XmlDocument doc;
            var nsmgr = Load("2.xml", out doc);
            XmlNodeList identities = doc.SelectNodes("//o:Column/a:Identity", nsmgr);
            Assert.Equal(2, identities.Count);
            foreach (XmlNode identity in identities)
            {
                Assert.Equal("1", identity.InnerText);
                Assert.Equal("主键", identity.ParentNode.SelectSingleNode("a:Name", nsmgr).InnerText);
                Assert.Equal("Mandatory", identity.NextSibling.LocalName);
            }
        }

        [Fact]
        public void AddDateAddsTheMissingDateColumnsOnce()
        {
            // The second run on 3.xml must not add another date column, and the added column's Id
            // must stay unique in the whole document.
            Click("btnAddDate_Click");
            Set("txtFilePath", Path.Combine(outPath, "3.xml"));
            Click("btnAddDate_Click");

            XmlDocument doc;
            var nsmgr = Load("3.xml", out doc);
            Assert.Single(doc.SelectNodes("//o:Table[a:Code='QiYeJiBXX']//o:Column[a:Name='添加日期']", nsmgr).Cast<XmlNode>());
            XmlNode column = Assert.Single(doc.SelectNodes("//o:Table[a:Code='QiYeJiBXX']//o:Column[a:Name='更新日期']", nsmgr).Cast<XmlNode>());
            Assert.Equal("UpdateDate", column.SelectSingleNode("a:Code", nsmgr).InnerText);
            Assert.Equal("datetime", column.SelectSingleNode("a:DataType", nsmgr).InnerText);
            String id = column.Attributes["Id"].Value;
            Assert.Single(doc.SelectNodes("//*[@Id='" + id + "']").Cast<XmlNode>());
        }

        [Fact]
        public void MakeUsersWritesAnInsertPerName()
        {
            Click("btnMkUser_Click");

            String[] lines = File.ReadAllLines(Path.Combine(outPath, "sys_user.sql"));
            // The script is expected to hold 39 inserts, one per line; the first one's shortname
            // is the lower-case full pinyin of its name.
            Assert.Equal(39, lines.Length);
            Assert.Equal("insert into sys_user(name,pwd,shortname) values('管理员','PASSWORD_HASH_PLACEHOLDER','guanliyuan');", lines[0]);
        }

        [Fact]
        public void RoleUsersWritesAnInsertPerPair()
        {
            Click("button2_Click");

            String[] lines = File.ReadAllLines(Path.Combine(outPath, "sys_role_user.sql"));
            // The handler writes 36 role-user pairs, one insert per line, in a fixed order from
            // (5,27) to (26,31).
            Assert.Equal(36, lines.Length);
            Assert.Equal("insert into sys_role_user(roleid,userid) values(5,27);", lines[0]);
            Assert.Equal("insert into sys_role_user(roleid,userid) values(26,31);", lines[35]);
        }

        [Fact]
        public void PinYinSpellsOutFullCountSyllablesThenInitials()
        {
            // By default the first three characters are spelled in full and the rest as initials,
            // so Qi Ye Ji is followed by B X X. Setting txtFullCount to 2 moves the cut one place
            // earlier, and chkSplitor puts an underscore at the cut.
            Assert.Equal("QiYeJiBXX", PinYin("企业基本信息"));
            Set("txtFullCount", "2");
            Assert.Equal("QiYeJBXX", PinYin("企业基本信息"));
            Field<CheckBox>("chkSplitor").Checked = true;
            Assert.Equal("QiYe_JBXX", PinYin("企业基本信息"));
        }

        [Fact]
        public void PinYinSpellsOutANameOneLongerOnlyWithAutoFull()
        {
            // With three full syllables, a four-character name leaves a single initial;
            // chkAutoFull spells that last one out too, giving Ben instead of B.
            Assert.Equal("QiYeJiBen", PinYin("企业基本"));
            Field<CheckBox>("chkAutoFull").Checked = false;
            Assert.Equal("QiYeJiB", PinYin("企业基本"));
        }

        [Fact]
        public void PinYinMapsFixedNamesAndStripsIndicators()
        {
            // Fixed names map to set codes, and a leading 是否, together with a 是 right after it, is
            // dropped before conversion.
            Assert.Equal("id", PinYin("主键"));
            Assert.Equal("AddDate", PinYin("添加日期"));
            Assert.Equal("UpdateDate", PinYin("更新日期"));
            Assert.Equal("ShanChu", PinYin("是否删除"));
            Assert.Equal("GuanLi", PinYin("是否是管理"));
        }

        [Fact]
        public void PinYinStopsAtTheFirstNonChineseCharacter()
        {
            // Conversion ends at the first non-Chinese character, so a trailing id is lost, while
            // text that starts with such a character comes back unchanged.
            Assert.Equal("YongHu", PinYin("用户id"));
            Assert.Equal("id用户", PinYin("id用户"));
        }
    }
}
