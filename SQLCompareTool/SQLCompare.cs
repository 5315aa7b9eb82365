/*
 * Holds one shared application object with connection records, a machine check and a small
 * word-translation table. The check reads the first motherboard serial number through WMI,
 * optionally rewrites it with ValidateString, and compares it with the text of SQL.reg as read by
 * LoadFile. The translation table lives in translateAdd. The constructor fills it through
 * AddDefaultWords, later AddWords calls append to it, and FindSWords looks words up in it, leaving
 * its matches in translateReturn. SQLServers, UserSQLServers, UserSQLStoredProcedures and
 * Translation are plain field holders, and only SQLServers has custom serialization.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.Serialization;
namespace SQLCompareTool
{
    /// <summary>
    /// Singleton: the constructor is private and the only instance is created by the static
    /// Instance field, so every caller shares the same lists and word table.
    /// </summary>
    public sealed class SQLCompare
    {
        /// <summary>
        /// Created when the type is first initialized, so the constructor has already run
        /// AddDefaultWords before any caller reaches translateAdd.
        /// </summary>
        public static readonly SQLCompare Instance = new SQLCompare();

        /// <summary>
        /// A single SQLServers record kept apart from the sqlServers list; nothing in this class
        /// reads or assigns it after construction.
        /// </summary>
        public SQLServers loadServers = new SQLServers();
        /// <summary>
        /// Public lists that other code fills and reads; this class only creates them empty.
        /// </summary>
        public List<SQLServers> sqlServers = new List<SQLServers>();
        public List<UserSQLServers> userSQLServers = new List<UserSQLServers>();
        /// <summary>
        /// Replaced by a new list on every FindSWords call, so a reference taken from an earlier
        /// call keeps the old results and does not see later ones.
        /// </summary>
        public List<Translation> translateReturn = new List<Translation>();

        /// <summary>
        /// The lookup table searched by FindSWords. AddWords only appends and never removes
        /// duplicates, so the same word and language can appear more than once.
        /// </summary>
        public List<Translation> translateAdd = new List<Translation>();

        /// <summary>
        /// Starts true, and nothing in this class changes it.
        /// </summary>
        public bool FullVersion = true;

        /// <summary>
        /// Private so no second instance can be built; it seeds translateAdd so the default words
        /// are present from first use.
        /// </summary>
        SQLCompare() { AddDefaultWords(); }
        /// <summary>
        /// Turns each character into its UTF-16 code times two, written in decimal, and puts a dash
        /// after every fourth number. For "ABCDE": A 65→130, B→132, C→134, D→136, E→138, giving
        /// "130132134136-138". The numbers vary in digit count, so groups are not a fixed width. An
        /// empty input returns "".
        /// </summary>
        public string ValidateString(string newString)
        {
            string finalString = "";
            int length = 0;
            for (int i = 0; i < newString.Length; i++)
            {
                // The char is widened to int before doubling, so even the largest code, 65535,
                // gives 131070 without overflow.
                int newInt = newString[i] * 2;

                // The dash is written before the fifth, ninth and later numbers, not after the
                // fourth, so the result never ends with a dash.
                if (length == 4) { finalString += "-"; length = 0; }
                finalString += newInt.ToString();
                length++;
            }
            return finalString;

        }

        /// <summary>
        /// Returns the whole text of SQL.reg from the application's base directory. Any exception
        /// while opening or reading the file, such as the file being absent or unreadable, turns
        /// into an empty string instead of an error.
        /// </summary>
        public string LoadFile()
        {
            try
            {
                // The using block disposes the reader even though the method returns from inside
                // it.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(AppDomain.CurrentDomain.BaseDirectory + "\\SQL.reg"))
                {
                    string retString = sr.ReadToEnd();
                    return retString;
                }
            }
            catch (Exception)
            {
                // Callers cannot tell a failed read from an empty file, because both give "".
                return "";
            }
        }

        /// <summary>
        /// Runs a WMI query on Win32_BaseBoard and takes the SerialNumber of the first object
        /// returned. When encrypt is true, the serial is passed through ValidateString, so the
        /// result is the doubled-code, dash-grouped form. If the query returns no objects, the loop
        /// never runs and "" is returned, or ValidateString("") when encrypt is true, which is also
        /// "".
        /// </summary>
        public string GetSerial(bool encrypt)
        {
            string retString = "";
            ManagementObjectSearcher oMOS = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
            foreach (ManagementObject mo in oMOS.Get())
            {
                // The indexer result is converted with ToString, so a null SerialNumber property
                // would throw a NullReferenceException here.
                retString = mo["SerialNumber"].ToString();
                // Only the first board is used, so on a machine reporting several boards the
                // result depends on the order WMI returns them.
                break; //just get first one
            }
            if (encrypt == false) { return retString; } else { return ValidateString(retString); }

        }

        /// <summary>
        /// ChangeSerial is passed straight to GetSerial as its encrypt flag, so it decides whether
        /// the raw serial or its ValidateString form is compared. The file text has its CRLF pairs
        /// removed first. The comparison is an exact, case-sensitive, ordinal string equality.
        /// </summary>
        public bool CheckRegDetails(bool ChangeSerial)
        {

            string SerialCode = "";
            string FileCode = "";

            SerialCode = GetSerial(ChangeSerial);
            FileCode = LoadFile();
            // Removes every CRLF pair anywhere in the file, not just at the end. A value saved
            // with a trailing Windows newline still matches, but a lone "\n" or "\r" or any spaces
            // stay and make the comparison fail.
            FileCode = FileCode.Replace("\r\n", "");
            if (SerialCode == FileCode) { return true; } else { return false; }


        }


        /// <summary>
        /// Returns the same object as the Instance field; both give the same singleton.
        /// </summary>
        public static SQLCompare getInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Splits the input on single spaces and makes one Translation per piece, each given the
        /// caller's language and outputString. Each piece is then checked against every
        /// translateAdd entry, and the piece is added once for each entry with equal inputString
        /// and language. For example, FindSWords("ADD TABLES", "fr", "x") returns two rows, ADD and
        /// TABLES, both with outputString "x". FindSWords("add", "fr", "x") returns none, because
        /// the stored keys are uppercase and matching is case-sensitive.
        /// </summary>
        public List<Translation> FindSWords(string _inputString, string _language, string _outputString)
        {
            // Split(' ') keeps empty pieces, so double or edge spaces produce "" words. These only
            // match if an entry with an empty inputString was added.
            string[] strArray = _inputString.Split(' ');

            List<Translation> inputWords = new List<Translation>();
            for (int i = 0; i < strArray.Length; i++)
            {
                Translation translateRow = new Translation();
                translateRow.inputString = strArray[i].ToString();
                translateRow.language = _language;
                translateRow.outputString = _outputString;
                inputWords.Add(translateRow);
            }

            // Assigned to the field and returned, so the field always holds the result of the
            // latest call.
            translateReturn = new List<Translation>();
            foreach (Translation row in inputWords)
            {
                // Scans the whole table for every input word, so the cost is words times entries,
                // and duplicate table entries produce duplicate rows in the result.
                foreach (Translation rowAdd in translateAdd)
                {
                    if (row.inputString == rowAdd.inputString && row.language == rowAdd.language)
                    {
                        // The input row is added, not the table row, so the result carries the
                        // caller's outputString rather than the stored translation.
                        translateReturn.Add(row);
                    }

                }


            }
            return translateReturn;
        }

        /// <summary>
        /// Splits only the input on spaces and gives every piece the same language and output text.
        /// AddWords("STORED PROCEDURE", "fr", "x") therefore appends two entries, STORED→x and
        /// PROCEDURE→x. A multi-word output such as "base de données" stays whole because
        /// _outputString is never split.
        /// </summary>
        public void AddWords(string _inputString, string _language, string _outputString)
        {
            string[] strArray = _inputString.Split(' ');

            for (int i = 0; i < strArray.Length; i++)
            {
                Translation translateRow = new Translation();
                translateRow.inputString = strArray[i].ToString();
                translateRow.language = _language;
                translateRow.outputString = _outputString;
                translateAdd.Add(translateRow);
            }
        }

        /// <summary>
        /// Seeds translateAdd with uppercase English keys in blocks, one entry per language code
        /// "ar", "zh-CH", "fr", "de", "ja" and "es". Because FindSWords matches case-sensitively on
        /// both word and code, lookups must use these exact uppercase keys and these exact code
        /// strings.
        /// </summary>
        void AddDefaultWords()
        {
            AddWords("ABOUT", "ar", "عن");
            AddWords("ABOUT", "zh-CH", "关于我们");
            AddWords("ABOUT", "fr", "sur");
            AddWords("ABOUT", "de", "überden");
            AddWords("ABOUT", "ja", "約");
            AddWords("ABOUT", "es", "sobre");

            AddWords("ADD", "ar", "إضافة");
            AddWords("ADD", "zh-CH", "增加");
            AddWords("ADD", "fr", "ajouter");
            AddWords("ADD", "de", "hinzufügen");
            AddWords("ADD", "ja", "追加");
            AddWords("ADD", "es", "añadir");

            AddWords("AND", "ar", "و");
            AddWords("AND", "zh-CH", "和");
            AddWords("AND", "fr", "et");
            AddWords("AND", "de", "und");
            AddWords("AND", "ja", "そして");
            AddWords("AND", "es", "y");

            AddWords("ALTER", "ar", "تغيير");
            AddWords("ALTER", "zh-CH", "改变");
            AddWords("ALTER", "fr", "modifier");
            AddWords("ALTER", "de", "ändern");
            AddWords("ALTER", "ja", "変更");
            AddWords("ALTER", "es", "alterar");

            AddWords("AUTHENTICATION", "ar", "المصادقة");
            AddWords("AUTHENTICATION", "zh-CH", "认证");
            AddWords("AUTHENTICATION", "fr", "authentification");
            AddWords("AUTHENTICATION", "de", "authentifizierung");
            AddWords("AUTHENTICATION", "ja", "認証");
            AddWords("AUTHENTICATION", "es", "autenticación");
            AddWords("BAR", "ar", "شريط");
            AddWords("BAR", "zh-CH", "棒");
            AddWords("BAR", "fr", "bar");
            AddWords("BAR", "de", "bar");
            AddWords("BAR", "ja", "バー");
            AddWords("BAR", "es", "bar");
            AddWords("CIRCLE", "ar", "دائرة");
            AddWords("CIRCLE", "zh-CH", "圓");
            AddWords("CIRCLE", "fr", "cercle");
            AddWords("CIRCLE", "de", "kreis");
            AddWords("CIRCLE", "ja", "円");
            AddWords("CIRCLE", "es", "circulo");
            AddWords("CONNECTION", "ar", "اتصال");
            AddWords("CONNECTION", "zh-CH", "连接");
            AddWords("CONNECTION", "fr", "raccordement");
            AddWords("CONNECTION", "de", "anschluss");
            AddWords("CONNECTION", "ja", "接続");
            AddWords("CONNECTION", "es", "conexión");
            AddWords("COMPARE", "ar", "قارن");
            AddWords("COMPARE", "zh-CH", "比较");
            AddWords("COMPARE", "fr", "comparer");
            AddWords("COMPARE", "de", "vergleichen");
            AddWords("COMPARE", "ja", "比較");
            AddWords("COMPARE", "es", "comparar");
            AddWords("COMPARISON", "ar", "مقارنة");
            AddWords("COMPARISON", "zh-CH", "比較");
            AddWords("COMPARISON", "fr", "comparaison");
            AddWords("COMPARISON", "de", "vergleich");
            AddWords("COMPARISON", "ja", "比較");
            AddWords("COMPARISON", "es", "comparación");

            AddWords("CONTROL", "ar", "تحكم");
            AddWords("CONTROL", "zh-CH", "控制");
            AddWords("CONTROL", "fr", "commande");
            AddWords("CONTROL", "de", "steuerung");
            AddWords("CONTROL", "ja", "制御");
            AddWords("CONTROL", "es", "controlar");
            AddWords("COPY", "ar", "تلصق");
            AddWords("COPY", "zh-CH", "复制");
            AddWords("COPY", "fr", "copie");
            AddWords("COPY", "de", "kopieren");
            AddWords("COPY", "ja", "コピー");
            AddWords("COPY", "es", "con copia");
            AddWords("CREATE", "ar", "إنشاء");
            AddWords("CREATE", "zh-CH", "創建");
            AddWords("CREATE", "fr", "créer");
            AddWords("CREATE", "de", "erstellen");
            AddWords("CREATE", "ja", "作成");
            AddWords("CREATE", "es", "crear");

            AddWords("CURRENT", "ar", "تيار");
            AddWords("CURRENT", "zh-CH", "当前");
            AddWords("CURRENT", "fr", "courant");
            AddWords("CURRENT", "de", "strom");
            AddWords("CURRENT", "ja", "現在");
            AddWords("CURRENT", "es", "actual");

            // Output texts may contain spaces; only the input key is split, so each of these calls
            // adds a single entry.
            AddWords("DATABASE", "ar", "قاعدة بيانات");
            AddWords("DATABASE", "zh-CH", "數據庫");
            AddWords("DATABASE", "fr", "base de données");
            AddWords("DATABASE", "de", "datenbank");
            AddWords("DATABASE", "ja", "データベース");
            AddWords("DATABASE", "es", "base de datos");
            AddWords("DATE", "ar", "تاريخ");
            AddWords("DATE", "zh-CH", "日期");
            AddWords("DATE", "fr", "date");
            AddWords("DATE", "de", "datum");
            AddWords("DATE", "ja", "日にち");
            AddWords("DATE", "es", "fecha");
            AddWords("DEPENDIENCIES", "ar", "التبعيات");
            AddWords("DEPENDIENCIES", "zh-CH", "依赖");
            AddWords("DEPENDIENCIES", "fr", "dépendances");
            AddWords("DEPENDIENCIES", "de", "abhängigkeiten");
            AddWords("DEPENDIENCIES", "ja", "依存関係");
            AddWords("DEPENDIENCIES", "es", "dependencias");
            AddWords("DONE", "ar", "تم");
            AddWords("DONE", "zh-CH", "完成了");
            AddWords("DONE", "fr", "fait");
            AddWords("DONE", "de", "fertig");
            AddWords("DONE", "ja", "やった");
            AddWords("DONE", "es", "hecho");
            AddWords("DROP", "ar", "إسقاط");
            AddWords("DROP", "zh-CH", "下降");
            AddWords("DROP", "fr", "chute");
            AddWords("DROP", "de", "fallenlassen");
            AddWords("DROP", "ja", "ドロップ");
            AddWords("DROP", "es", "soltar");
            AddWords("EXIT", "ar", "الخروج");
            AddWords("EXIT", "zh-CH", "退出");
            AddWords("EXIT", "fr", "sortie");
            AddWords("EXIT", "de", "ausfahrt");
            AddWords("EXIT", "ja", "終了");
            AddWords("EXIT", "es", "salir");
            AddWords("EXPORT", "ar", "تصدير");
            AddWords("EXPORT", "zh-CH", "出口");
            AddWords("EXPORT", "fr", "exportation");
            AddWords("EXPORT", "de", "exportieren");
            AddWords("EXPORT", "ja", "輸出");
            AddWords("EXPORT", "es", "exportar");
            AddWords("FILES", "ar", "الملفات");
            AddWords("FILES", "zh-CH", "檔案");
            AddWords("FILES", "fr", "des dossiers");
            AddWords("FILES", "de", "dateien");
            AddWords("FILES", "ja", "файлы");
            AddWords("FILES", "es", "archivos");
            AddWords("GRAPH", "ar", "الرسم البياني");
            AddWords("GRAPH", "zh-CH", "圖形");
            AddWords("GRAPH", "fr", "graphique");
            AddWords("GRAPH", "de", "graph");
            AddWords("GRAPH", "ja", "роспись");
            AddWords("GRAPH", "es", "gráfico");
            AddWords("IMAGE", "ar", "صورة");
            AddWords("IMAGE", "zh-CH", "图像");
            AddWords("IMAGE", "fr", "image");
            AddWords("IMAGE", "de", "bild");
            AddWords("IMAGE", "ja", "画像");
            AddWords("IMAGE", "es", "imagen");

            AddWords("IN", "ar", "في");
            AddWords("IN", "zh-CH", "中");
            AddWords("IN", "fr", "dans");
            AddWords("IN", "de", "in");
            AddWords("IN", "ja", "で");
            AddWords("IN", "es", "en");
            AddWords("INSTANCE", "ar", "تجسيد");
            AddWords("INSTANCE", "zh-CH", "实例");
            AddWords("INSTANCE", "fr", "exemple");
            AddWords("INSTANCE", "de", "instanz");
            AddWords("INSTANCE", "ja", "例");
            AddWords("INSTANCE", "es", "instancia");
            AddWords("HELP", "ar", "مساعدة");
            AddWords("HELP", "zh-CH", "幫助");
            AddWords("HELP", "fr", "Aider");
            AddWords("HELP", "de", "hilfe");
            AddWords("HELP", "ja", "助けて");
            AddWords("HELP", "es", "ayuda");
            AddWords("KILL", "ar", "قتل");
            AddWords("KILL", "zh-CH", "杀死");
            AddWords("KILL", "fr", "tuer");
            AddWords("KILL", "de", "töten");
            AddWords("KILL", "ja", "殺す");
            AddWords("KILL", "es", "matar");
            AddWords("LOGINS", "ar", "تسجيل الدخول");
            AddWords("LOGINS", "zh-CH", "登錄");
            AddWords("LOGINS", "fr", "connexion");
            AddWords("LOGINS", "de", "anmeldungen");
            AddWords("LOGINS", "ja", "ログイン");
            AddWords("LOGINS", "es", "conexiones");
            AddWords("MODIFY", "ar", "تعديل");
            AddWords("MODIFY", "zh-CH", "修改");
            AddWords("MODIFY", "fr", "modifier");
            AddWords("MODIFY", "de", "ändern");
            AddWords("MODIFY", "ja", "修飾");
            AddWords("MODIFY", "es", "modificar");
            AddWords("NAME", "ar", "اسم");
            AddWords("NAME", "zh-CH", "姓名");
            AddWords("NAME", "fr", "nom");
            AddWords("NAME", "de", "name");
            AddWords("NAME", "ja", "名");
            AddWords("NAME", "es", "nombre");
            AddWords("NEW", "ar", "جديد");
            AddWords("NEW", "zh-CH", "新");
            AddWords("NEW", "fr", "nouveau");
            AddWords("NEW", "de", "neu");
            AddWords("NEW", "ja", "新規");
            AddWords("NEW", "es", "nuevo");
            AddWords("OBJECT", "ar", "هدف");
            AddWords("OBJECT", "zh-CH", "目的");
            AddWords("OBJECT", "fr", "objet");
            AddWords("OBJECT", "de", "objekt");
            AddWords("OBJECT", "ja", "物体");
            AddWords("OBJECT", "es", "objeto");
            AddWords("OPEN", "ar", "افتح");
            AddWords("OPEN", "zh-CH", "打开");
            AddWords("OPEN", "fr", "ouvert");
            AddWords("OPEN", "de", "offen");
            AddWords("OPEN", "ja", "開いた");
            AddWords("OPEN", "es", "abrir");
            AddWords("OPTIONS", "ar", "خيارات");
            AddWords("OPTIONS", "zh-CH", "選項");
            AddWords("OPTIONS", "fr", "Options");
            AddWords("OPTIONS", "de", "optionen");
            AddWords("OPTIONS", "ja", "オプション");
            AddWords("OPTIONS", "es", "opciones");

            AddWords("ON", "ar", "على");
            AddWords("ON", "zh-CH", "上");
            AddWords("ON", "fr", "sur");
            AddWords("ON", "de", "ein");
            AddWords("ON", "ja", "の上に");
            AddWords("ON", "es", "sobre");
            AddWords("OUT", "ar", "تخرج");
            AddWords("OUT", "zh-CH", "出");
            AddWords("OUT", "fr", "en dehors");
            AddWords("OUT", "de", "ausSie");
            AddWords("OUT", "ja", "アウト");
            AddWords("OUT", "es", "afuera");
            AddWords("PASSWORD", "ar", "كلمة السر");
            AddWords("PASSWORD", "zh-CH", "密碼");
            AddWords("PASSWORD", "fr", "mot de passe");
            AddWords("PASSWORD", "de", "passwort");
            AddWords("PASSWORD", "ja", "パスワード");
            AddWords("PASSWORD", "es", "contraseña");
            AddWords("PANEL", "ar", "لوحة");
            AddWords("PANEL", "zh-CH", "面板");
            AddWords("PANEL", "fr", "panneau");
            AddWords("PANEL", "de", "bedienfeld");
            AddWords("PANEL", "ja", "パネル");
            AddWords("PANEL", "es", "panel");
            AddWords("PARENT", "ar", "الأم");
            AddWords("PARENT", "zh-CH", "家長");
            AddWords("PARENT", "fr", "mère");
            AddWords("PARENT", "de", "eltern");
            AddWords("PARENT", "ja", "親（おや）");
            AddWords("PARENT", "es", "madre");
            AddWords("PROCEDURE", "ar", "إجراء");
            AddWords("PROCEDURE", "zh-CH", "程序");
            AddWords("PROCEDURE", "fr", "procédure");
            AddWords("PROCEDURE", "de", "verfahren");
            AddWords("PROCEDURE", "ja", "手順");
            AddWords("PROCEDURE", "es", "procedimiento");

            AddWords("RELY", "ar", "تعتمد");
            AddWords("RELY", "zh-CH", "依靠");
            AddWords("RELY", "fr", "compter");
            AddWords("RELY", "de", "verlassen");
            AddWords("RELY", "ja", "頼る");
            AddWords("RELY", "es", "rely");
            AddWords("RESULTS", "ar", "النتائج");
            AddWords("RESULTS", "zh-CH", "結果");
            AddWords("RESULTS", "fr", "résultats");
            AddWords("RESULTS", "de", "ergebnisse");
            AddWords("RESULTS", "ja", "結果");
            AddWords("RESULTS", "es", "resultados");
            AddWords("SCRIPT", "ar", "نصي برمجي");
            AddWords("SCRIPT", "zh-CH", "腳本");
            AddWords("SCRIPT", "fr", "script de script");
            AddWords("SCRIPT", "de", "skript");
            AddWords("SCRIPT", "ja", "スクリプト");
            AddWords("SCRIPT", "es", "guión");
            AddWords("SEARCH", "ar", "بحث");
            AddWords("SEARCH", "zh-CH", "搜索");
            AddWords("SEARCH", "fr", "recherche");
            AddWords("SEARCH", "de", "suche");
            AddWords("SEARCH", "ja", "探索");
            AddWords("SEARCH", "es", "buscar");
            AddWords("SERVER", "ar", "الملقم");
            AddWords("SERVER", "zh-CH", "服務器");
            AddWords("SERVER", "fr", "serveur");
            AddWords("SERVER", "de", "server");
            AddWords("SERVER", "ja", "サーバ");
            AddWords("SERVER", "es", "servidor");
            AddWords("SHOW", "ar", "أظهر");
            AddWords("SHOW", "zh-CH", "顯示");
            AddWords("SHOW", "fr", "afficher");
            AddWords("SHOW", "de", "zeigen");
            AddWords("SHOW", "ja", "見せる");
            AddWords("SHOW", "es", "mostrar");
            AddWords("STORED", "ar", "مخزن");
            AddWords("STORED", "zh-CH", "存儲的");
            AddWords("STORED", "fr", "Entreposage");
            AddWords("STORED", "de", "lager");
            AddWords("STORED", "ja", "格納");
            AddWords("STORED", "es", "almacenado");
            AddWords("SQL", "ar", "سي كو إل");
            AddWords("SQL", "zh-CH", "SQL");
            AddWords("SQL", "fr", "SQL");
            AddWords("SQL", "de", "SQL");
            AddWords("SQL", "ja", "SQL");
            AddWords("SQL", "es", "SQL");
            AddWords("TABLES", "ar", "جداول");
            AddWords("TABLES", "zh-CH", "表");
            AddWords("TABLES", "fr", "tableaux");
            AddWords("TABLES", "de", "tabellen");
            AddWords("TABLES", "ja", "テーブル");
            AddWords("TABLES", "es", "tablas");

            AddWords("THAT", "ar", "أن");
            AddWords("THAT", "zh-CH", "那");
            AddWords("THAT", "fr", "cette");
            AddWords("THAT", "de", "das");
            AddWords("THAT", "ja", "それの");
            AddWords("THAT", "es", "que");

            AddWords("THIS", "ar", "هذا");
            AddWords("THIS", "zh-CH", "这");
            AddWords("THIS", "fr", "ce");
            AddWords("THIS", "de", "diese");
            AddWords("THIS", "ja", "こいつ");
            AddWords("THIS", "es", "este");

            AddWords("TO", "ar", "ل");
            AddWords("TO", "zh-CH", "至");
            AddWords("TO", "fr", "à");
            AddWords("TO", "de", "zu");
            AddWords("TO", "ja", "に");
            AddWords("TO", "es", "a");
            AddWords("UNABLE", "ar", "غير قادر");
            AddWords("UNABLE", "zh-CH", "不能");
            AddWords("UNABLE", "fr", "incapable");
            AddWords("UNABLE", "de", "nicht in der lage");
            AddWords("UNABLE", "ja", "できない");
            AddWords("UNABLE", "es", "incapaz");
            AddWords("USER", "ar", "استخدام");
            AddWords("USER", "zh-CH", "用戶");
            AddWords("USER", "fr", "utilisateur");
            AddWords("USER", "de", "benutzer");
            AddWords("USER", "ja", "ユーザ");
            AddWords("USER", "es", "usuario");
            AddWords("VIEWS", "ar", "وجهات النظر");
            AddWords("VIEWS", "zh-CH", "視圖");
            AddWords("VIEWS", "fr", "vues");
            AddWords("VIEWS", "de", "ansichten");
            AddWords("VIEWS", "ja", "ビュー");
            AddWords("VIEWS", "es", "puntos de vista");
            AddWords("WINDOW", "ar", "نافذة");
            AddWords("WINDOW", "zh-CH", "窗口");
            AddWords("WINDOW", "fr", "la fenêtre");
            AddWords("WINDOW", "de", "fenster");
            AddWords("WINDOW", "ja", "窓");
            AddWords("WINDOW", "es", "ventana");
            AddWords("WINDOWS", "ar", "نوافذ");
            AddWords("WINDOWS", "zh-CH", "窗戶");
            AddWords("WINDOWS", "fr", "Les fenêtres");
            AddWords("WINDOWS", "de", "fenster");
            AddWords("WINDOWS", "ja", "ウィンドウズ");
            AddWords("WINDOWS", "es", "ventanas");
            AddWords("ZOOM", "ar", "تقريب");
            AddWords("ZOOM", "zh-CH", "放大");
            AddWords("ZOOM", "fr", "zoom");
            AddWords("ZOOM", "de", "zoom");
            AddWords("ZOOM", "ja", "ズーム");
            AddWords("ZOOM", "es", "zoom");

        }
    }

    /// <summary>
    /// Uses custom ISerializable serialization. GetObjectData writes the five fields under their
    /// own names, and the protected-style constructor below reads them back under the same names.
    /// Renaming a key on one side only makes GetValue throw a SerializationException when data is
    /// read back.
    /// </summary>
    [Serializable()]
    public class SQLServers : ISerializable
    {

        /// <summary>
        /// Starts at 0; this file defines no meaning for its values.
        /// </summary>
        public int AuthenticationType = 0;
        public string Login;
        public string Password;
        public string Database;
        public string SQLInstance;


        /// <summary>
        /// Used for normal construction; the formatter uses the SerializationInfo constructor
        /// instead.
        /// </summary>
        public SQLServers() { }

        /// <summary>
        /// Called by the formatter when saving. Each AddValue key must match a GetValue key in the
        /// deserialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("AuthenticationType", AuthenticationType);
            info.AddValue("Login", Login);
            info.AddValue("Password", Password);
            info.AddValue("Database", Database);
            info.AddValue("SQLInstance", SQLInstance);
        }

        /// <summary>
        /// Called by the formatter when loading. GetValue returns object, so each value is cast
        /// back to its field type, and the int is unboxed.
        /// </summary>
        public SQLServers(SerializationInfo info, StreamingContext ctxt)
        {

            AuthenticationType = (int)info.GetValue("AuthenticationType", typeof(int));
            Login = (string)info.GetValue("Login", typeof(string));
            Password = (string)info.GetValue("Password", typeof(string));
            Database = (string)info.GetValue("Database", typeof(string));
            SQLInstance = (string)info.GetValue("SQLInstance", typeof(string));

        }
    }

    /// <summary>
    /// Holds the same connection fields as SQLServers plus a Query string, but it has no
    /// serialization attributes or custom methods.
    /// </summary>
    public class UserSQLServers
    {
        public string Database;
        public string SQLInstance;
        public string Query;
        public int AuthenticationType;
        public string Login;
        public string Password;
    }

    /// <summary>
    /// Holds a single stored procedure name.
    /// </summary>
    public class UserSQLStoredProcedures
    {
        public string StoredProcedure;
    }

    /// <summary>
    /// One row of the word table. In translateAdd, outputString holds the stored translation, while
    /// in FindSWords results it holds whatever the caller passed in.
    /// </summary>
    public class Translation
    {
        public string inputString;
        public string language;
        public string outputString;
    }
}
