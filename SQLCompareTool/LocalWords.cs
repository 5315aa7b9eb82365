/*
 * Maps an English interface string to the text to display for a language. The culture is captured
 * once per instance in a field. GetLocalString reduces that culture to a short language code and
 * compares the code with "en". On any other code, it looks the string up in a two-level switch:
 * the outer level picks the English key and the inner level picks the text for the code. As
 * written, the method assigns "en" to the code before the comparison, so each call returns its
 * input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SQLCompareTool
{
    /// <summary>
    /// Holds no state other than the culture captured at construction. GetLocalString reads that
    /// culture on each call, and nothing in the class reassigns it, so an instance keeps the
    /// culture it was created under for its whole lifetime.
    /// </summary>
    public class LocalWords
    {
        /// <summary>
        /// Built from the name of the current thread's culture when the instance is constructed,
        /// because field initializers run before any constructor body. Changing
        /// CultureInfo.CurrentCulture afterwards does not affect this instance; a new LocalWords
        /// has to be created to pick up a different culture.
        /// </summary>
        CultureInfo currentCulture = new CultureInfo(CultureInfo.CurrentCulture.ToString());

        /// <summary>
        /// Returns the display text for an English key. The result depends only on languageCode.
        /// With "en", the input comes back as is. Any other code goes through the nested switch
        /// table. The single return at the end carries whichever value was assigned along the way.
        /// </summary>
        public string GetLocalString(string inputString)
        {
            // Empty start value. The table path overwrites it only when both the key and the
            // language code find a case. It is therefore what a caller receives when either lookup
            // misses.
            string returnString = "";
 
            // Parent turns a specific culture into its neutral one. For example, "de-DE" becomes
            // "de" and "fr-CA" becomes "fr". ToString then gives the culture name, which is the
            // short form the inner switches compare against.
            string languageCode = currentCulture.Parent.ToString();
            // Assigns "en" over the name just computed, so the comparison below is true on every
            // call and the culture read above has no effect on the result. For example, a "de-DE"
            // culture gives "de" on the previous line and then "en" here.
            languageCode = "en";
            // The == operator on strings is an ordinal, case-sensitive comparison. Only the exact
            // lowercase "en" takes this branch; a value such as "EN" or "en-US" would go to the
            // table instead.
            if (languageCode == "en")
            {
                // Hands back the caller's own string. The output equals the input for every key
                // and also for text that has no entry in the table. A null input comes back as
                // null here, because nothing is dereferenced on this branch.
                returnString = inputString;
            }
            else
            {
                

                // Outer switch keyed on the English text. C# matches string cases against the
                // whole value, ordinally and case-sensitively, with no trimming, and a null input
                // matches no case. There is no default section, so unmatched text falls out of the
                // switch without touching returnString.
                switch (inputString)
                {

                                // The key is matched whole, so a caller has to pass this
                                // comma-separated text exactly, including each space. Passing only
                                // "Developers" finds no case. The inner switch below shows the
                                // pattern every key repeats: one case per language code, each
                                // assigning its text and then breaking.
                                case "Managers, Business Analyists, Developers":
                        // Inner switch on the language code. It lists de, zh-CHS, fr, hi, ja and
                        // es and has no default, so a code such as "it" or "pt" leaves
                        // returnString empty even though the key matched. Supporting another
                        // language means adding its case to every key's inner switch; any key that
                        // lacks the case returns "" for that language.
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Manager, Business-Analyists, Entwickler";
                                // Each inner case needs its break because C# forbids falling
                                // through from one non-empty case into the next. This break leaves
                                // only the inner switch; the outer break below then ends the key's
                                // section.
                                break;
                            case "zh-CHS":
                                returnString = "经理，商业Analyists，开发商";
                                break;
                            case "fr":
                                returnString = "Les gestionnaires, Analyists d'affaires, développeurs";
                                break;
                            case "hi":
                                returnString = "प्रबंधक, व्यापार Analyists, डेवलपर्स";
                                break;
                            case "ja":
                                returnString = "マネージャー、ビジネスAnalyists、開発者";
                                break;
                            case "es":
                                returnString = "Gerentes, Analyists negocios, Desarrolladores";
                                break;
                        }
                        // Ends this key's section of the outer switch. C# rejects a section that
                        // could run on into the next label, so every key's section ends this way
                        // before the next key begins.
                        break;

                                            // With languageCode "fr", this key yields the French
                                            // sentence, and with "de" the German one. Either way,
                                            // the code after the switches only sees returnString,
                                            // so the return path is the same for every language.
                                            case "Never make a deployment error again":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Machen Sie niemals einen Einsatz Fehler erneut";
                                break;
                            case "zh-CHS":
                                returnString = "决不会再次做出部署错误";
                                break;
                            case "fr":
                                returnString = "Ne jamais faire de nouveau une erreur de déploiement";
                                break;
                            case "hi":
                                returnString = "फिर एक तैनाती त्रुटि बनाने कभी नहीं";
                                break;
                            case "ja":
                                returnString = "再デプロイメントエラーをすることはありません";
                                break;
                            case "es":
                                returnString = "Nunca haga un error de implementación de nuevo";
                                break;
                        }
                        break;

                                            // Matched with no trailing period. Passing "Never make
                                            // incorrect decisions again." with a period finds no
                                            // case, and the method returns "" instead of the
                                            // sentence.
                                            case "Never make incorrect decisions again":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Niemals wieder Fehlentscheidungen";
                                break;
                            case "zh-CHS":
                                returnString = "决不会再次做出不正确的决定";
                                break;
                            case "fr":
                                returnString = "Ne jamais faire de nouveau de mauvaises décisions";
                                break;
                            case "hi":
                                returnString = "फिर गलत निर्णय लेने के लिए कभी नहीं";
                                break;
                            case "ja":
                                returnString = "再び誤った意思決定を行うことはありません";
                                break;
                            case "es":
                                returnString = "Nunca tome decisiones incorrectas nuevo";
                                break;
                        }
                        break;




                                            // The key includes the ampersand, and each translation
                                            // here keeps an ampersand at its front. A caller
                                            // passing "File" without it finds no case, so the &
                                            // has to stay part of the text handed in.
                                            case "&File":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "&Datei";
                                break;
                            case "zh-CHS":
                                returnString = "&文件";
                                break;
                            case "fr":
                                returnString = "&Fichier";
                                break;
                            case "hi":
                                returnString = "&फ़ाइल";
                                break;
                            case "ja":
                                returnString = "&ファイル";
                                break;
                            case "es":
                                returnString = "&Expediente";
                                break;
                        }
                        break;

                                            // A single-word key. Because matching is
                                            // case-sensitive, "about" or "ABOUT" misses this case
                                            // and yields "". Only the exact capitalisation shown
                                            // here is found.
                                            case "About":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "über";
                                break;
                            case "zh-CHS":
                                returnString = "关于";
                                break;
                            case "fr":
                                returnString = "Sur";
                                break;
                            case "hi":
                                returnString = "के बारे में";
                                break;
                            case "ja":
                                returnString = "約";
                                break;
                            case "es":
                                returnString = "Acerca de";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "ja", the outer switch
                                            // lands here, the inner switch takes the ja case, and
                                            // "メモを追加" is returned. With "en", the same call
                                            // returns "Add Memo" itself from the early branch.
                                            case "Add Memo":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Fügen Sie ein Memo";
                                break;
                            case "zh-CHS":
                                returnString = "添加备注";
                                break;
                            case "fr":
                                returnString = "Ajouter un mémo";
                                break;
                            case "hi":
                                returnString = "एक मेमो जोड़ें";
                                break;
                            case "ja":
                                returnString = "メモを追加";
                                break;
                            case "es":
                                returnString = "Añadir un Memo";
                                break;
                        }
                        break;

                                            // "Add Server" and "Add SQL Server" are separate keys.
                                            // A string case matches only the entire input, so
                                            // neither key is found through the other, and each
                                            // needs its own entry.
                                            case "Add Server":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Fügen Sie einen Server";
                                break;
                            case "zh-CHS":
                                returnString = "添加服务器";
                                break;
                            case "fr":
                                returnString = "Ajout d'un serveur";
                                break;
                            case "hi":
                                returnString = "एक सर्वर जोड़ें";
                                break;
                            case "ja":
                                returnString = "サーバの追加";
                                break;
                            case "es":
                                returnString = "Adición de un servidor";
                                break;
                        }
                        break;

                                            // Several of these translations keep "SQL Server" in
                                            // Latin letters inside the localized text. The
                                            // returned string can therefore mix scripts, as the
                                            // zh-CHS and ja values do.
                                            case "Add SQL Server":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Hinzufügen einer SQL Server";
                                break;
                            case "zh-CHS":
                                returnString = "添加SQL Server";
                                break;
                            case "fr":
                                returnString = "Ajouter un SQL Server";
                                break;
                            case "hi":
                                returnString = "एक एसक्यूएल सर्वर जोड़ें";
                                break;
                            case "ja":
                                returnString = "SQL Serverを追加";
                                break;
                            case "es":
                                returnString = "Añadir a SQL Server";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "es", the input "Alter
                                            // Script" selects this key, then the es case, and the
                                            // result is "Modificar secuencias de comandos". A
                                            // lowercase "alter script" would miss and give "".
                                            case "Alter Script":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Modifizieren Skript";
                                break;
                            case "zh-CHS":
                                returnString = "改变脚本";
                                break;
                            case "fr":
                                returnString = "Altérer scripte";
                                break;
                            case "hi":
                                returnString = "स्क्रिप्ट में परिवर्तन";
                                break;
                            case "ja":
                                returnString = "スクリプトを変更する";
                                break;
                            case "es":
                                returnString = "Modificar secuencias de comandos";
                                break;
                        }
                        break;

                                            // The bare word is its own key. "SQL Server
                                            // Authentication" and "Windows Authentication" have
                                            // separate entries, because a case never matches part
                                            // of a longer input.
                                            case "Authentication":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Beglaubigung";
                                break;
                            case "zh-CHS":
                                returnString = "认证";
                                break;
                            case "fr":
                                returnString = "Authentification";
                                break;
                            case "hi":
                                returnString = "प्रमाणीकरण";
                                break;
                            case "ja":
                                returnString = "認証";
                                break;
                            case "es":
                                returnString = "Autenticación";
                                break;
                        }
                        break;

                                            // The key is written without a space, so "Bar Graph"
                                            // with a space finds no case. The German value does
                                            // contain the space, which means a translated output
                                            // cannot be fed back in to find this key again.
                                            case "BarGraph":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Bar Graph";
                                break;
                            case "zh-CHS":
                                returnString = "条形图";
                                break;
                            case "fr":
                                returnString = "Bar diagram";
                                break;
                            case "hi":
                                returnString = "बार - ग्राफ";
                                break;
                            case "ja":
                                returnString = "棒グラフ";
                                break;
                            case "es":
                                returnString = "Gráfico de barras";
                                break;
                        }
                        break;

                                            // Unlike "BarGraph", this key keeps the space between
                                            // its words. Each key has to be passed in exactly the
                                            // spacing shown.
                                            case "Circle Graph":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Kreis Graph";
                                break;
                            case "zh-CHS":
                                returnString = "圈图";
                                break;
                            case "fr":
                                returnString = "Graphique de Cercle";
                                break;
                            case "hi":
                                returnString = "सर्किल ग्राफ";
                                break;
                            case "ja":
                                returnString = "円グラフ";
                                break;
                            case "es":
                                returnString = "Gráfico Circle";
                                break;
                        }
                        break;

                                            // "Compare", "Compare Table Results" and "New
                                            // Comparison" are three independent keys. The outer
                                            // switch picks by whole-string equality, so the
                                            // shortest one is hit only when the input is exactly
                                            // "Compare".
                                            case "Compare":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Vergleichen";
                                break;
                            case "zh-CHS":
                                returnString = "比较";
                                break;
                            case "fr":
                                returnString = "Comparer";
                                break;
                            case "hi":
                                returnString = "तुलना";
                                break;
                            case "ja":
                                returnString = "比較する";
                                break;
                            case "es":
                                returnString = "Comparar";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "hi", "Compare Table
                                            // Results" yields "टेबल परिणाम की तुलना करें". With a
                                            // code missing from the inner switch, returnString
                                            // keeps its empty start value.
                                            case "Compare Table Results":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Vergleichen Tabelle Ergebnisse";
                                break;
                            case "zh-CHS":
                                returnString = "比较表结果";
                                break;
                            case "fr":
                                returnString = "Comparer les résultats de la Table";
                                break;
                            case "hi":
                                returnString = "टेबल परिणाम की तुलना करें";
                                break;
                            case "ja":
                                returnString = "表の結果の比較";
                                break;
                            case "es":
                                returnString = "Comparar Resultados de la mesa";
                                break;
                        }
                        break;

                                            // "Connect" and the next key, "Connection", share a
                                            // prefix but are matched separately. Passing
                                            // "Connection" never lands on this case.
                                            case "Connect":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Schließen";
                                break;
                            case "zh-CHS":
                                returnString = "接";
                                break;
                            case "fr":
                                returnString = "Connectez";
                                break;
                            case "hi":
                                returnString = "जोड़ना";
                                break;
                            case "ja":
                                returnString = "接続する";
                                break;
                            case "es":
                                returnString = "Conectar";
                                break;
                        }
                        break;

                                            // Trace: "Connection" with languageCode "zh-CHS"
                                            // returns "连接". The code must be exactly "zh-CHS",
                                            // including the capital letters, because the inner
                                            // case labels are compared ordinally.
                                            case "Connection":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Anschluss";
                                break;
                            case "zh-CHS":
                                returnString = "连接";
                                break;
                            case "fr":
                                returnString = "Lien";
                                break;
                            case "hi":
                                returnString = "संबंध";
                                break;
                            case "ja":
                                returnString = "接続";
                                break;
                            case "es":
                                returnString = "Conexión";
                                break;
                        }
                        break;

                                            // Only "panel" in lowercase is matched; "Control
                                            // Panel" with a capital P misses and returns "". Keys
                                            // in this table mix title case and sentence case, so
                                            // each must be copied exactly.
                                            case "Control panel":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Bedienfeld";
                                break;
                            case "zh-CHS":
                                returnString = "控制面板";
                                break;
                            case "fr":
                                returnString = "Panneau de commande";
                                break;
                            case "hi":
                                returnString = "नियंत्रण कक्ष";
                                break;
                            case "ja":
                                returnString = "コントロールパネル";
                                break;
                            case "es":
                                returnString = "Panel de control";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "zh-CHS", the input "Copy"
                                            // gives "复制", and with "fr" it gives "Copiez". Any
                                            // other spelling of the key, such as "copy", gives "".
                                            case "Copy":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Kopieren";
                                break;
                            case "zh-CHS":
                                returnString = "复制";
                                break;
                            case "fr":
                                returnString = "Copiez";
                                break;
                            case "hi":
                                returnString = "कॉपी करें";
                                break;
                            case "ja":
                                returnString = "ココピー";
                                break;
                            case "es":
                                returnString = "Copie";
                                break;
                        }
                        break;

                                            // The key has a capital C and a lowercase d. It is
                                            // distinct from "modify date" further down, which
                                            // starts in lowercase, so the two cannot share one
                                            // spelling convention at the call site.
                                            case "Create date":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Erstellungsdatum";
                                break;
                            case "zh-CHS":
                                returnString = "创建日期";
                                break;
                            case "fr":
                                returnString = "Date de création";
                                break;
                            case "hi":
                                returnString = "तारीख बना";
                                break;
                            case "ja":
                                returnString = "日付を作成";
                                break;
                            case "es":
                                returnString = "Fecha de creación";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "es", "Current logins"
                                            // returns "Conexiones actuales". With "en", it returns
                                            // "Current logins" unchanged from the early branch.
                                            case "Current logins":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Aktuelle Logins";
                                break;
                            case "zh-CHS":
                                returnString = "当前登录";
                                break;
                            case "fr":
                                returnString = "Connexions actuelles";
                                break;
                            case "hi":
                                returnString = "वर्तमान लॉगिन";
                                break;
                            case "ja":
                                returnString = "現在ログイン";
                                break;
                            case "es":
                                returnString = "Conexiones actuales";
                                break;
                        }
                        break;

                                            // For "de", the stored value is the same text as the
                                            // key. A German call therefore returns "Database",
                                            // which a caller cannot tell apart from the
                                            // pass-through on the "en" branch.
                                            case "Database":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Database";
                                break;
                            case "zh-CHS":
                                returnString = "数据库";
                                break;
                            case "fr":
                                returnString = "Base de données";
                                break;
                            case "hi":
                                returnString = "डेटाबेस";
                                break;
                            case "ja":
                                returnString = "データベース";
                                break;
                            case "es":
                                returnString = "Base de datos";
                                break;
                        }
                        break;

                                            // "Database Files" is separate from "Database" above.
                                            // An input of "Database Files" matches only here,
                                            // never the shorter key.
                                            case "Database Files":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Datenbank-Dateien";
                                break;
                            case "zh-CHS":
                                returnString = "数据库文件";
                                break;
                            case "fr":
                                returnString = "Fichiers de base de données";
                                break;
                            case "hi":
                                returnString = "डेटाबेस फ़ाइल";
                                break;
                            case "ja":
                                returnString = "データベースファイル";
                                break;
                            case "es":
                                returnString = "Los archivos de base de datos";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "ja", "Done" returns "完了",
                                            // and with "fr" it returns "Fait". The lookup is an
                                            // exact string match on "Done", so "done" or "Done."
                                            // finds nothing.
                                            case "Done":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = " Gemacht";
                                break;
                            case "zh-CHS":
                                returnString = "完成";
                                break;
                            case "fr":
                                returnString = "Fait";
                                break;
                            case "hi":
                                returnString = "डन";
                                break;
                            case "ja":
                                returnString = "完了";
                                break;
                            case "es":
                                returnString = "Hecho";
                                break;
                        }
                        break;

                                            // The key uses a lowercase "and" between capitalised
                                            // words, and the input must keep that mix. "Drop And
                                            // Create" finds no case.
                                            case "Drop and Create":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Löschen und Erstellen";
                                break;
                            case "zh-CHS":
                                returnString = "删除和创建";
                                break;
                            case "fr":
                                returnString = "Déposez et créer";
                                break;
                            case "hi":
                                returnString = "ड्रॉप और बनाएँ";
                                break;
                            case "ja":
                                returnString = "ドロップして作成";
                                break;
                            case "es":
                                returnString = "Quite y Crear";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "de", "Exit" returns
                                            // "Verlassen", and with "es" it returns "Salida". The
                                            // break after the inner switch then leaves the outer
                                            // switch, and control goes to the single return.
                                            case "Exit":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Verlassen";
                                break;
                            case "zh-CHS":
                                returnString = "出口";
                                break;
                            case "fr":
                                returnString = "Quitter";
                                break;
                            case "hi":
                                returnString = "निकास";
                                break;
                            case "ja":
                                returnString = "終了する";
                                break;
                            case "es":
                                returnString = "Salida";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "fr", "Export Image" gives
                                            // "Exporter une image". A code outside the six listed,
                                            // such as "ko", finds no inner case and leaves "".
                                            case "Export Image":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Bild exportieren";
                                break;
                            case "zh-CHS":
                                returnString = "导出图片";
                                break;
                            case "fr":
                                returnString = "Exporter une image";
                                break;
                            case "hi":
                                returnString = "छवि निर्यात";
                                break;
                            case "ja":
                                returnString = "イメージをエクスポート";
                                break;
                            case "es":
                                returnString = "Imagen exportación";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "hi", "Help" gives "मदद".
                                            // The outer match is whole-string, so a longer label
                                            // such as "Help Topics" would not reach this case.
                                            case "Help":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Hilfe";
                                break;
                            case "zh-CHS":
                                returnString = "帮助";
                                break;
                            case "fr":
                                returnString = "Aide";
                                break;
                            case "hi":
                                returnString = "मदद";
                                break;
                            case "ja":
                                returnString = "役立つ";
                                break;
                            case "es":
                                returnString = "Ayudar";
                                break;
                        }
                        break;

                                            // The key is a full sentence that includes its colon
                                            // and closing period. Any change to the message text
                                            // at the call site, such as dropping the period or
                                            // rewording it, makes the lookup miss and returns "".
                                            case "Important: Ensure you have SQL Browser service turned on.":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Wichtig: Vergewissern Sie sich, SQL-Browser-Dienst eingeschaltet.";
                                break;
                            case "zh-CHS":
                                returnString = "重要提示：请确保你打开SQL Browser服务。";
                                break;
                            case "fr":
                                returnString = "Important: Vérifiez que vous disposez service Explorateur SQL allumé.";
                                break;
                            case "hi":
                                returnString = "महत्वपूर्ण: यदि आप SQL ब्राउज़र सेवा चालू होना सुनिश्चित करें.";
                                break;
                            case "ja":
                                returnString = "重要：SQL Browserサービスがオンになっていることを確認します。";
                                break;
                            case "es":
                                returnString = "Importante: Asegúrese de que tiene servicio Explorador de SQL activada.";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "es", "Kill" yields
                                            // "Matar", and with "ja" it yields "殺す". Both come
                                            // from the same inner switch, selected only by the
                                            // code.
                                            case "Kill":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Töten";
                                break;
                            case "zh-CHS":
                                returnString = "杀";
                                break;
                            case "fr":
                                returnString = "Tuez";
                                break;
                            case "hi":
                                returnString = "हत्या";
                                break;
                            case "ja":
                                returnString = "殺す";
                                break;
                            case "es":
                                returnString = "Matar";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "fr", "Main Parent" gives
                                            // "Parent principal". The key is two capitalised
                                            // words, so "Main parent" misses.
                                            case "Main Parent":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Haupt Elternteil";
                                break;
                            case "zh-CHS":
                                returnString = "主父";
                                break;
                            case "fr":
                                returnString = "Parent principal";
                                break;
                            case "hi":
                                returnString = "मुख्य जनक";
                                break;
                            case "ja":
                                returnString = "主な親";
                                break;
                            case "es":
                                returnString = "Padres principal";
                                break;
                        }
                        break;

                                            // This key begins in lowercase. "Modify date" or
                                            // "Modify Date" from a caller finds no case and yields
                                            // "", unlike "Create date", which is capitalised.
                                            case "modify date":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Datum ändern";
                                break;
                            case "zh-CHS":
                                returnString = "修改日期";
                                break;
                            case "fr":
                                returnString = "Date de modifier";
                                break;
                            case "hi":
                                returnString = "तिथि संशोधित";
                                break;
                            case "ja":
                                returnString = "日付を変更する";
                                break;
                            case "es":
                                returnString = "Fecha de modificación";
                                break;
                        }
                        break;

                                            // A lowercase single word, distinct from "Object
                                            // Name", "User Name" and "SQL Server Name", which are
                                            // separate keys. For "de", the stored value equals the
                                            // key, so a German call returns "name" unchanged.
                                            case "name":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "name";
                                break;
                            case "zh-CHS":
                                returnString = "名";
                                break;
                            case "fr":
                                returnString = "nom";
                                break;
                            case "hi":
                                returnString = "नाम";
                                break;
                            case "ja":
                                returnString = "名前";
                                break;
                            case "es":
                                returnString = "nombre";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "ja", "New Comparison"
                                            // gives "新しい比較". The key has no relation to "Compare"
                                            // as far as matching goes; each is looked up on its
                                            // own.
                                            case "New Comparison":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "New Vergleich";
                                break;
                            case "zh-CHS":
                                returnString = "比较新";
                                break;
                            case "fr":
                                returnString = "Nouvelle comparaison";
                                break;
                            case "hi":
                                returnString = "नई तुलना करें";
                                break;
                            case "ja":
                                returnString = "新しい比較";
                                break;
                            case "es":
                                returnString = "Nueva comparación";
                                break;
                        }
                        break;

                                            // The key is all lowercase, so "Object ID" or "object
                                            // ID" misses. Only "object id" exactly reaches the six
                                            // translations here.
                                            case "object id":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Objekt-ID";
                                break;
                            case "zh-CHS":
                                returnString = "对象的id";
                                break;
                            case "fr":
                                returnString = "Identifiant de l'objet";
                                break;
                            case "hi":
                                returnString = "वस्तु आईडी";
                                break;
                            case "ja":
                                returnString = "オブジェクトID";
                                break;
                            case "es":
                                returnString = "Identificación del objeto";
                                break;
                        }
                        break;

                                            // Title case, unlike the lowercase "name" and "object
                                            // id" keys nearby. The switch treats the three as
                                            // unrelated strings.
                                            case "Object Name":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Objekt Name";
                                break;
                            case "zh-CHS":
                                returnString = "对象名称";
                                break;
                            case "fr":
                                returnString = "Nom de l'objet";
                                break;
                            case "hi":
                                returnString = "वस्तु का नाम";
                                break;
                            case "ja":
                                returnString = "オブジェクト名";
                                break;
                            case "es":
                                returnString = "Nombre del Objeto";
                                break;
                        }
                        break;

                                            // An all-lowercase key of three words. Trace: with
                                            // languageCode "de", the input "parent object id"
                                            // returns "übergeordnete Objekt-ID".
                                            case "parent object id":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "übergeordnete Objekt-ID";
                                break;
                            case "zh-CHS":
                                returnString = "父对象的id";
                                break;
                            case "fr":
                                returnString = "parent id de l'objet";
                                break;
                            case "hi":
                                returnString = "जनक वस्तु आईडी";
                                break;
                            case "ja":
                                returnString = "親オブジェクトID";
                                break;
                            case "es":
                                returnString = "padre Identificación del objeto";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "zh-CHS", "Password"
                                            // returns "密码", and with "es" it returns "Contraseña".
                                            // Any other capitalisation of the key yields "".
                                            case "Password":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Passwort";
                                break;
                            case "zh-CHS":
                                returnString = "密码";
                                break;
                            case "fr":
                                returnString = "Mot de passe";
                                break;
                            case "hi":
                                returnString = "पासवर्ड";
                                break;
                            case "ja":
                                returnString = "パスワード";
                                break;
                            case "es":
                                returnString = "Contraseña";
                                break;
                        }
                        break;

                                            // A lowercase key. "Principal ID" as typed in a
                                            // heading would not be found; the caller has to pass
                                            // "principal id" exactly.
                                            case "principal id":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Haupt-ID";
                                break;
                            case "zh-CHS":
                                returnString = "主要的id";
                                break;
                            case "fr":
                                returnString = "ID principal";
                                break;
                            case "hi":
                                returnString = "प्रिंसिपल आईडी";
                                break;
                            case "ja":
                                returnString = "プリンシパルID";
                                break;
                            case "es":
                                returnString = "Identificación del director";
                                break;
                        }
                        break;

                                            // A lowercase key like the other id labels. Trace:
                                            // with languageCode "fr", "schema id" gives "Schéma
                                            // id".
                                            case "schema id":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Schema-ID";
                                break;
                            case "zh-CHS":
                                returnString = "模式ID";
                                break;
                            case "fr":
                                returnString = "Schéma id";
                                break;
                            case "hi":
                                returnString = "स्कीमा आईडी";
                                break;
                            case "ja":
                                returnString = "スキーマイド";
                                break;
                            case "es":
                                returnString = "Esquema de Identificación";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "es", "Relationships"
                                            // returns "Relaciones". With the singular
                                            // "Relationship", no case matches and returnString
                                            // stays empty.
                                            case "Relationships":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Beziehungen";
                                break;
                            case "zh-CHS":
                                returnString = "关系";
                                break;
                            case "fr":
                                returnString = "Rapports";
                                break;
                            case "hi":
                                returnString = "रिश्ते";
                                break;
                            case "ja":
                                returnString = "関係";
                                break;
                            case "es":
                                returnString = "Relaciones";
                                break;
                        }
                        break;

                                            // Matched only in capitals and with the colon.
                                            // "Search:" or "SEARCH" without the colon misses. Each
                                            // stored translation also ends with a colon, so
                                            // callers get the punctuation back with the text.
                                            case "SEARCH:":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "SUCHE:";
                                break;
                            case "zh-CHS":
                                returnString = "搜索:";
                                break;
                            case "fr":
                                returnString = "RECHERCHE:";
                                break;
                            case "hi":
                                returnString = "खोजे:";
                                break;
                            case "ja":
                                returnString = "検索する:";
                                break;
                            case "es":
                                returnString = "BUSCAR:";
                                break;
                        }
                        break;

                                            // For "de", the stored value is identical to the key,
                                            // so a German call returns "Server" just as the "en"
                                            // branch would. This key is separate from "SQL Server"
                                            // and "Server Instance".
                                            case "Server":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Server";
                                break;
                            case "zh-CHS":
                                returnString = "服务器";
                                break;
                            case "fr":
                                returnString = "Serveur";
                                break;
                            case "hi":
                                returnString = "सेवक";
                                break;
                            case "ja":
                                returnString = "サーバ";
                                break;
                            case "es":
                                returnString = "Servidor";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "hi", "Server Instance"
                                            // gives "सर्वर उदाहरण". A single trailing space in the
                                            // input would make it a different string and miss.
                                            case "Server Instance":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Server-Instanz";
                                break;
                            case "zh-CHS":
                                returnString = "服务器实例";
                                break;
                            case "fr":
                                returnString = "Instance de serveur";
                                break;
                            case "hi":
                                returnString = "सर्वर उदाहरण";
                                break;
                            case "ja":
                                returnString = "サーバーインスタンス";
                                break;
                            case "es":
                                returnString = "Instancia de servidor";
                                break;
                        }
                        break;

                                            // This shorter key and the longer one that follows
                                            // start with the same words, but matching is
                                            // whole-string. "Show Dependencies that rely in this"
                                            // never lands here, and this key never lands there.
                                            case "Show Dependencies":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Abhängigkeiten anzeigen";
                                break;
                            case "zh-CHS":
                                returnString = "显示相依";
                                break;
                            case "fr":
                                returnString = "Afficher les dépendancesr";
                                break;
                            case "hi":
                                returnString = "दिखाएँ निर्भरता";
                                break;
                            case "ja":
                                returnString = "表示依存関係";
                                break;
                            case "es":
                                returnString = "Mostrar Dependencias";
                                break;
                        }
                        break;

                                            // The longer dependencies key. The input must
                                            // reproduce the full phrase exactly, word for word and
                                            // in this letter case, to reach these translations.
                                            case "Show Dependencies that rely in this":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Abhängigkeiten anzeigen, die in diese verlassen";
                                break;
                            case "zh-CHS":
                                returnString = "显示依赖依赖";
                                break;
                            case "fr":
                                returnString = "Afficher les dépendances qui comptent dans cette";
                                break;
                            case "hi":
                                returnString = "इस में भरोसा करते हैं कि निर्भरता दिखाएँ";
                                break;
                            case "ja":
                                returnString = "これに依存している依存関係を表示する";
                                break;
                            case "es":
                                returnString = "Mostrar dependencias que dependen de esta";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "es", "Show Servers" gives
                                            // "Mostrar Servidores", and with "de" it gives "Zeigen
                                            // Servers".
                                            case "Show Servers":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Zeigen Servers";
                                break;
                            case "zh-CHS":
                                returnString = "显示服务器";
                                break;
                            case "fr":
                                returnString = "Afficher Serveurs";
                                break;
                            case "hi":
                                returnString = "सर्वर दिखाएँ";
                                break;
                            case "ja":
                                returnString = "サーバーを表示";
                                break;
                            case "es":
                                returnString = "Mostrar Servidores";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "zh-CHS", "SQL Compare
                                            // Options" returns "SQL比较选项". Several of these values
                                            // keep "SQL" untranslated in Latin letters.
                                            case "SQL Compare Options":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "SQL Compare Optionen";
                                break;
                            case "zh-CHS":
                                returnString = "SQL比较选项";
                                break;
                            case "fr":
                                returnString = "SQL comparer les options";
                                break;
                            case "hi":
                                returnString = "एसक्यूएल विकल्प की तुलना";
                                break;
                            case "ja":
                                returnString = "SQLは、オプションの比較";
                                break;
                            case "es":
                                returnString = "SQL comparar opciones";
                                break;
                        }
                        break;

                                            // "SQL Server" is its own key, apart from "Add SQL
                                            // Server", "SQL Server Authentication" and "SQL Server
                                            // Name". For "de", the stored value equals the key.
                                            case "SQL Server":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "SQL Server";
                                break;
                            case "zh-CHS":
                                returnString = "SQL 服务器";
                                break;
                            case "fr":
                                returnString = "SQL serveur";
                                break;
                            case "hi":
                                returnString = "SQL सेवक";
                                break;
                            case "ja":
                                returnString = "SQL サーバ";
                                break;
                            case "es":
                                returnString = "SQL servidor";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "ja", "SQL Server
                                            // Authentication" returns "SQL Server認証". The bare
                                            // "Authentication" key does not match this input.
                                            case "SQL Server Authentication":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "SQL Server Authentifizierung";
                                break;
                            case "zh-CHS":
                                returnString = "SQL Server身份验证";
                                break;
                            case "fr":
                                returnString = "L'authentification SQL Server";
                                break;
                            case "hi":
                                returnString = "SQL सर्वर प्रमाणन";
                                break;
                            case "ja":
                                returnString = "SQL Server認証";
                                break;
                            case "es":
                                returnString = "Autenticación de SQL Server";
                                break;
                        }
                        break;

                                            // For both "de" and "es", the stored value is the same
                                            // text as the key. Calls in those languages return the
                                            // English wording unchanged.
                                            case "SQL Server Name":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "SQL Server Name";
                                break;
                            case "zh-CHS":
                                returnString = "SQL Server的名称";
                                break;
                            case "fr":
                                returnString = "Nom du serveur SQL";
                                break;
                            case "hi":
                                returnString = "एसक्यूएल सर्वर नाम";
                                break;
                            case "ja":
                                returnString = "SQLサーバー名";
                                break;
                            case "es":
                                returnString = "SQL Server Name";
                                break;
                        }
                        break;

                                            // For "zh-CHS" and "ja", this key maps to the same
                                            // text as "Stored Procedures" below. The mapping is
                                            // therefore many-to-one, and an output cannot be used
                                            // to tell which of the two keys was passed in.
                                            case "Stored Proc":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Stored Proc";
                                break;
                            case "zh-CHS":
                                returnString = "存储过程";
                                break;
                            case "fr":
                                returnString = "Proc stocké";
                                break;
                            case "hi":
                                returnString = "संग्रहित प्रोक";
                                break;
                            case "ja":
                                returnString = "ストアドプロシージャ";
                                break;
                            case "es":
                                returnString = "Proc almacenado";
                                break;
                        }
                        break;

                                            // For "de", the value equals the key. Together with
                                            // the previous key, this shows that an output string
                                            // does not identify its input key.
                                            case "Stored Procedures":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Stored Procedures";
                                break;
                            case "zh-CHS":
                                returnString = "存储过程";
                                break;
                            case "fr":
                                returnString = "Procédures stockées";
                                break;
                            case "hi":
                                returnString = "संग्रहित प्रक्रिया";
                                break;
                            case "ja":
                                returnString = "ストアドプロシージャ";
                                break;
                            case "es":
                                returnString = "Procedimientos almacenados";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "fr", "Tables" returns
                                            // "Tableaux", and with "zh-CHS" it returns "表".
                                            case "Tables":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Tabellen";
                                break;
                            case "zh-CHS":
                                returnString = "表";
                                break;
                            case "fr":
                                returnString = "Tableaux";
                                break;
                            case "hi":
                                returnString = "टेबल्स";
                                break;
                            case "ja":
                                returnString = "テーブル";
                                break;
                            case "es":
                                returnString = "Tablas";
                                break;
                        }
                        break;

                                            // The lowercase single word is distinct from "type
                                            // description" below. Whole-string matching keeps the
                                            // two apart even though one begins with the other.
                                            case "type":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "sorte";
                                break;
                            case "zh-CHS":
                                returnString = "类型";
                                break;
                            case "fr":
                                returnString = "catégorie";
                                break;
                            case "hi":
                                returnString = "टाइप";
                                break;
                            case "ja":
                                returnString = "タイプ";
                                break;
                            case "es":
                                returnString = "tipo";
                                break;
                        }
                        break;

                                            // A lowercase two-word key. Trace: with languageCode
                                            // "de", "type description" returns "typbezeichnung".
                                            case "type description":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "typbezeichnung";
                                break;
                            case "zh-CHS":
                                returnString = "类型描述";
                                break;
                            case "fr":
                                returnString = "Désignation du type";
                                break;
                            case "hi":
                                returnString = "प्रकार विवरण";
                                break;
                            case "ja":
                                returnString = "型記述";
                                break;
                            case "es":
                                returnString = "Descripción del tipo de";
                                break;
                        }
                        break;

                                            // The short error message. The longer message below
                                            // begins with this same text plus a period, but only
                                            // an input without any continuation lands here.
                                            case "Unable to open SQL connection":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Kann SQL-Verbindung zu öffnen";
                                break;
                            case "zh-CHS":
                                returnString = "无法打开SQL连接";
                                break;
                            case "fr":
                                returnString = "Impossible d'ouvrir la connexion SQL";
                                break;
                            case "hi":
                                returnString = "एसक्यूएल कनेक्शन खोलने में असमर्थ";
                                break;
                            case "ja":
                                returnString = "SQL接続を開くことができません";
                                break;
                            case "es":
                                returnString = "No se puede abrir la conexión de SQL";
                                break;
                        }
                        break;

                                            // The longest key in the table. A message built at the
                                            // call site, for example by joining the short message
                                            // with a second sentence, must produce exactly this
                                            // text, including the single space after the period,
                                            // or the lookup returns "".
                                            case "Unable to open SQL connection. You may not have access or require SQL Authentication":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Kann SQL-Verbindung zu öffnen. Sie haben keinen Zugriff oder SQL-Authentifizierung erfordern";
                                break;
                            case "zh-CHS":
                                returnString = "无法打开SQL连接。您可能无法访问，或需要SQL身份验证";
                                break;
                            case "fr":
                                returnString = "Impossible d'ouvrir la connexion SQL. Vous ne pouvez pas avoir accès ou de requérir l'authentification SQL";
                                break;
                            case "hi":
                                returnString = "एसक्यूएल कनेक्शन खोलने में असमर्थ. आप उपयोग कर सकते है या SQL प्रमाणन आवश्यकता नहीं कर सकते";
                                break;
                            case "ja":
                                returnString = "SQL接続を開くことができません。あなたがアクセスを持っているか、SQL認証を必要としないかもしれない";
                                break;
                            case "es":
                                returnString = "No se puede abrir la conexión SQL. Puede que no tenga acceso o requieren autenticación de SQL";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "ja", "User Name" returns
                                            // "ユーザー名". "Username" written as one word finds no
                                            // case.
                                            case "User Name":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Benutzername";
                                break;
                            case "zh-CHS":
                                returnString = "用户名";
                                break;
                            case "fr":
                                returnString = "Nom d'utilisateur";
                                break;
                            case "hi":
                                returnString = "यूज़र नेम";
                                break;
                            case "ja":
                                returnString = "ユーザー名";
                                break;
                            case "es":
                                returnString = "Nombre de usuario";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "es", "Views" returns
                                            // "Vistas", and with "fr" it returns "Vues".
                                            case "Views":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Aufrufe";
                                break;
                            case "zh-CHS":
                                returnString = "浏览次数";
                                break;
                            case "fr":
                                returnString = "Vues";
                                break;
                            case "hi":
                                returnString = "दृष्टिकोण";
                                break;
                            case "ja":
                                returnString = "閲覧";
                                break;
                            case "es":
                                returnString = "Vistas";
                                break;
                        }
                        break;

                                            // "Window" is not matched by "Windows Authentication"
                                            // or by "Windows", because a case label has to equal
                                            // the entire input.
                                            case "Window":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Fenster";
                                break;
                            case "zh-CHS":
                                returnString = "窗口";
                                break;
                            case "fr":
                                returnString = "Fenêtre";
                                break;
                            case "hi":
                                returnString = "खिड़की";
                                break;
                            case "ja":
                                returnString = "ウィンドウ";
                                break;
                            case "es":
                                returnString = "Ventana";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "de", "Windows
                                            // Authentication" returns "Windows-Authentifizierung".
                                            // The bare "Authentication" key is separate.
                                            case "Windows Authentication":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Windows-Authentifizierung";
                                break;
                            case "zh-CHS":
                                returnString = "窗口 身份验证";
                                break;
                            case "fr":
                                returnString = "Authentification Windows";
                                break;
                            case "hi":
                                returnString = "विंडोज़ प्रमाणीकरण";
                                break;
                            case "ja":
                                returnString = "ウィンドウズ 認証を使用する";
                                break;
                            case "es":
                                returnString = "La autenticación de Windows";
                                break;
                        }
                        break;

                                            // Trace: with languageCode "hi", "Zoom In" gives "जूम
                                            // - इन". "Zoom in" with a lowercase i misses.
                                            case "Zoom In":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Vergrößern";
                                break;
                            case "zh-CHS":
                                returnString = "放大";
                                break;
                            case "fr":
                                returnString = "Zoom";
                                break;
                            case "hi":
                                returnString = "जूम - इन";
                                break;
                            case "ja":
                                returnString = "ズームイン";
                                break;
                            case "es":
                                returnString = "Acercar";
                                break;
                        }
                        break;

                                            // The last key. No default section follows it, so any
                                            // input not listed above leaves the outer switch
                                            // without an assignment.
                                            case "Zoom Out":
                        switch (languageCode)
                        {
                            case "de":
                                returnString = "Verkleinern";
                                break;
                            case "zh-CHS":
                                returnString = "缩小";
                                break;
                            case "fr":
                                returnString = "Zoom arrière";
                                break;
                            case "hi":
                                returnString = "ज़ूम आउट";
                                break;
                            case "ja":
                                returnString = "ズームアウトする";
                                break;
                            case "es":
                                returnString = "Alejar";
                                break;
                        }
                        break;
                }
            }



            // The single exit for both branches. It returns the caller's string on the "en"
            // branch, and a translation or the empty start value on the table branch.
            return returnString;
        }
    }
}
