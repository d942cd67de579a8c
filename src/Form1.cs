/*
 * Runs a quiz tool whose startup checks a trial period and a license state kept in the registry,
 * then loads tests from two text files and lets the user answer one test question by question. The
 * constructor builds the controls and then calls fnMyInitialize, which works out today's date,
 * writes first-run registry defaults and default files, decides between demo, licensed and locked
 * states, and then parses memorizer.ini and TestQ.txt into fixed-size arrays. The registry, the
 * mem.txt settings file and fields such as g_iBatoy, g_bCheckSum and g_strOwner are shared state:
 * the license dialogs change the fields, and fnSaveWriteAppSettingsFile and
 * fnSaveWriteMemorizerRegistry write them out. Form1_Load fills the test list and plays a splash
 * sequence. Start walks the chosen test through formTest dialogs and adds weighted scores, and
 * Summary writes questions, answers and per-answer values to a text file and opens it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Net;
using System.Timers;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using Microsoft.Win32;
using LicenseKey;

namespace SMETester
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// g_keyName joins root and subkey with a backslash, and every registry read and write in
        /// this form goes through it.
        /// </summary>
        const String g_userRoot = "HKEY_LOCAL_MACHINE\\SOFTWARE\\LansaTix";
        const String g_subkey = "Memorizer";
        const String g_keyName = g_userRoot + "\\" + g_subkey;

        // numbers
        public int g_iMAXAPPS = 7;
        /// <summary>
        /// Row and column sizes for every per-test array; fnMyInitialize replaces the defaults with
        /// the maxtests= and maxq= values from memorizer.ini before allocating, so the question
        /// file must fit within g_iMAXAPPS tests of g_iMAXQS question lines each.
        /// </summary>
        public int g_iMAXQS  =  20;
        /// <summary>
        /// Counts the test= lines in memorizer.ini; it bounds both the combo box filling and the
        /// question-worth loop.
        /// </summary>
        public int g_iAppLimit = 0;
        /// <summary>
        /// Index chosen in cbxApp when Start is pressed, -1 when nothing is selected; Summary
        /// reuses it to pick the row it writes.
        /// </summary>
        public int g_iSelectApp = 0;
        /// <summary>
        /// Running total for the current run; answering every question fully correctly adds up to
        /// 100.
        /// </summary>
        public float g_fMyScore = 0;
        public float g_fLastAnswerWorth = 0;
        public int g_iBatoy = 1; // 0 - have not paid, -1 - have paid
        /// <summary>
        /// Set by fnCheckIfDemo as 7 minus the number of days between the stored install date and
        /// today.
        /// </summary>
        public int g_iNumDaysDemoLeft = 7;   
        /// <summary>
        /// Kept in step with the numtimeslicenseenterredwrong registry value by
        /// fnIncrementNumTimesBadPassword; once above 5, fnCheckBatoy turns a g_iBatoy of 1 into 0.
        /// </summary>
        public int g_iNumTimesLicenseEnterredWrong = 0;        
        // collections
        public System.Collections.ArrayList strArrAPPS;

        // matricies
        public string[,] strArrArrQUES;
        /// <summary>
        /// strArrArrQUES holds each raw "question: answer" line by test row and question column;
        /// strArrArrANS holds what the user typed, at the same positions.
        /// </summary>
        public string[,] strArrArrANS;
        /// <summary>
        /// The whole header line of each test in TestQ.txt, prefix included, such as "TEST:
        /// MathTest".
        /// </summary>
        public String[] g_strArrTestName;
        /// <summary>
        /// Number of question lines read for each test, stored when that test's separator line is
        /// reached.
        /// </summary>
        public Int32[] g_arrINumOfQues;
        /// <summary>
        /// g_arrFEachQWorth is what a fully correct answer to each question adds; g_arrFEachAWorth
        /// is what the user's answer actually added, so a back step can subtract it.
        /// </summary>
        public float[,] g_arrFEachQWorth;
        public float[,] g_arrFEachAWorth;
        /// <summary>
        /// Today as MM/DD/ followed by the year, built by fnFigureDate; it is the format stored in
        /// the registry and later split on g_delims.
        /// </summary>
        public String g_strTodaysDate;
        /// <summary>
        /// Holds the single '/' separator used to split stored dates into month, day and year.
        /// </summary>
        public char[] g_delims;
        public string strTodaysDate;

        // files
        public string g_strMonth, g_strDay, g_strYear;
        /// <summary>
        /// Set only when the registry had no install value; while true, fnCheckBatoy skips the
        /// lock-out message.
        /// </summary>
        public Boolean g_bFirstTimeRunning = false;
        /// <summary>
        /// Becomes true once a license dialog returns Yes; callers feed it to fnCheckForLicenseKey
        /// so an accepted key is not asked for again.
        /// </summary>
        public Boolean g_bCheckSum = false;
        /// <summary>
        /// Filled with this machine's host name by fnCheckBatoy and written to the registry as
        /// lastip and to mem.txt as Batoyip.
        /// </summary>
        public String g_strBatoyip;
        /// <summary>
        /// The three compare fields hold the month, day and year parts of a stored date, set by
        /// fnCheckIfDemo or fnSetCompareDates.
        /// </summary>
        public String g_strCompareMonth;
        public String g_strCompareDay;
        public String g_strCompareYear;
        /// <summary>
        /// The registry's lastused value as read by fnFigureLicenseOrDemo.
        /// </summary>
        public String g_strLastRunDate;
        /// <summary>
        /// The parts of g_strLastRunDate split by fnSetCompareDates.
        /// </summary>
        String[] g_tokens;

        /// <summary>
        /// g_strAppPath and g_strAppSettingsFile are set by fnFirstRun and point at the folder
        /// holding mem.txt and mumo.txt.
        /// </summary>
        public String g_strAppPath = "";
        public string g_strOwner;
        public string g_strAppSettingsFile = "";
        /// <summary>
        /// Copied from the SplashOnStartup registry value, where "1" means true, and written to
        /// mem.txt as 1 or 0.
        /// </summary>
        public bool g_bSplashOnStartup;
        /// <summary>
        /// Written to mem.txt as SplashDelay=; nothing in this form changes it from 0.
        /// </summary>
        public int g_iSplashDelay = 0;

        // MY INITIALIZE 
        // MY INITIALIZE 
        // MY INITIALIZE 
        private void fnMyInitialize()
        {
            // Must run first: it sets g_strTodaysDate and g_delims, which the registry defaults,
            // the lastused write and the demo-day count all use.
            fnFigureDate();            
            // Writes first-run registry values and creates memorizer.ini if missing, so the file
            // read below exists.
            fnCreateFolders();
            // Decides demo, licensed or locked, and may show dialogs or call Application.Exit
            // before the files below are read.
            fnFigureLicenseOrDemo();
            fnFirstRun();
            // Ensures TestQ.txt exists before it is opened below.
            fnCreateInitialTestFile(); // will only create test file if it does not exist yet

            // APP LIMIT A.K.A. MAX TESTS
            StreamReader pReadApp = new StreamReader("C:\\program files (x86)\\LansaTix\\memorizer\\memorizer.ini");
            String strLineApp; 
            Int32 iEquals;
            // First pass over memorizer.ini only picks up the array sizes, because the arrays
            // below cannot be allocated until both are known.
            g_iAppLimit = 0;

            try
            {
                while ((strLineApp = pReadApp.ReadLine()) != null)
                {
                    if (strLineApp.ToLower().StartsWith("maxtests"))
                    {
                        // IndexOf returns -1 when there is no '=', which becomes 0 here and makes
                        // the whole line the value; for "maxq=20" the '=' is at 4, so the
                        // substring from 5 is "20".
                        iEquals = strLineApp.IndexOf("=") + 1;
                        g_iMAXAPPS = Convert.ToInt32(strLineApp.Substring(iEquals));
                    }   
                    // "maxtests" does not start with "maxq", so each setting line matches only one
                    // of the two checks.
                    if (strLineApp.ToLower().StartsWith("maxq"))
                    {
                        iEquals = strLineApp.IndexOf("=") + 1;
                        g_iMAXQS  = Convert.ToInt32(strLineApp.Substring(iEquals));
                    }      
                }
                // close the file
                pReadApp.Close();
            }
            catch (Exception ex)
            {
                // A value that does not convert stops the pass; sizes already read, or the
                // defaults, stay in effect and the file is still closed.
                Console.WriteLine(ex.ToString());
                pReadApp.Close();
            }

            // Allocation happens after the first pass so the sizes from memorizer.ini are used;
            // calling this again, as Start does, discards earlier answers.
            strArrAPPS = new System.Collections.ArrayList();
            strArrArrQUES  = new string[g_iMAXAPPS, g_iMAXQS];
            strArrArrANS = new string[g_iMAXAPPS, g_iMAXQS];

            // APP !!!!
            pReadApp = new StreamReader("C:\\program files (x86)\\LansaTix\\memorizer\\memorizer.ini");
            // Second pass collects test names in file order; for "test1=HistoryTest" the text
            // after '=' is "HistoryTest", and each match adds one to g_iAppLimit.
            while ((strLineApp = pReadApp.ReadLine()) != null)
            {
                if (strLineApp.ToLower().StartsWith("test"))
                {
                    iEquals = strLineApp.IndexOf("=") + 1;
                    strArrAPPS.Add(strLineApp.Substring(iEquals));
                    g_iAppLimit++;
                }
            }
            pReadApp.Close();
            // QUES & ANS
            g_arrINumOfQues = new Int32[g_iMAXAPPS];
            // These arrays are sized by g_iMAXAPPS, the maximum number of tests, not by
            // g_iAppLimit.
            g_strArrTestName = new String[g_iMAXAPPS];
            g_arrFEachQWorth = new float[g_iMAXAPPS, g_iMAXQS];
            g_arrFEachAWorth = new float[g_iMAXAPPS, g_iMAXQS];

            // TestQ.txt holds a header line per test, one "question: answer" line per question,
            // and a separator line after each test.
            StreamReader pRead = new StreamReader("C:\\program files (x86)\\LansaTix\\memorizer\\TestQ.txt");
            String strLine;
            Int32 iTestCount = 0;
            Int32 iTestQAACount = 0;

            while ((strLine = pRead.ReadLine()) != null)
            {
                // A separator closes the current test: it stores how many question lines that test
                // had and moves on to the next row, so a test with no separator after it keeps a
                // count of 0.
                if (strLine.ToLower().StartsWith("=============="))
                {
                    iTestCount++;
                    // With the default file, the first separator stores 4 for test 0, the second
                    // stores 3 for test 1, and the third stores 3 for test 2.
                    g_arrINumOfQues[iTestCount - 1] = iTestQAACount;  // 3x
                    iTestQAACount = 0;
                    continue;
                }

                
                // Header lines set the test's name without counting as a question.
                if (strLine.ToLower().StartsWith("app:") || strLine.ToLower().StartsWith("test:"))
                {
                    g_strArrTestName[iTestCount] = strLine;
                    continue;                    
                }
                else
                {
                    // Every other line is kept whole, question and answer together; btnStart_Click
                    // splits it at the first colon.
                    strArrArrQUES[iTestCount, iTestQAACount] = strLine;
                    iTestQAACount++;
                    continue;                    
                }                
            }
            pRead.Close();
            // Rows from 0 to g_iAppLimit-1 are given worths, which pairs the names in
            // memorizer.ini with the tests in TestQ.txt by position.
            for (Int32 i = 0; i < g_iAppLimit; i++)
            {
                for (Int32 ii = 0; ii < g_arrINumOfQues[i]; ii++)
                {
                    // This is float division, so a perfect score totals 100. Four questions give
                    // 25 each, three give 33.33 each.
                    g_arrFEachQWorth[i, ii] = 100f / g_arrINumOfQues[i];
                }
            }
        }
        /// <summary>
        /// Reads the install value and, when it is empty, writes the full set of first-run defaults
        /// and marks g_bFirstTimeRunning; on every call it then resets lastip, records today as
        /// lastused, and loads the bad-password count and the splash setting.
        /// </summary>
        public void fnFirstTimeArcticMemorizerRegistry()
        {
            // reading    
            string g_strInstallKeyValue = "";
            // A missing key or value comes back as the "" default or null, and Convert.ToString
            // turns both into an empty string, which the check below treats as a first run.
            g_strInstallKeyValue = Convert.ToString(Registry.GetValue(g_keyName, "MemorizerInstall", ""));

            // check if has first run
            if (g_strInstallKeyValue.Length == 0)
            {
                MemMessage memMessage = new MemMessage();
                memMessage.MyMessage = "Running Memorizer for the first time...";
                memMessage.ShowDialog();
                Registry.SetValue(g_keyName, "MemorizerInstall", g_strTodaysDate, RegistryValueKind.String);
                // A new install starts as a demo with batoy "1" and a bad-password count of "0",
                // so the reads below always find numbers to convert.
                Registry.SetValue(g_keyName, "LicenseType", "demo", RegistryValueKind.String);
                Registry.SetValue(g_keyName, "Owner", "", RegistryValueKind.String); 
                Registry.SetValue(g_keyName, "uvp", "", RegistryValueKind.String);
                Registry.SetValue(g_keyName, "batoy", "1", RegistryValueKind.String);
                Registry.SetValue(g_keyName, "batoyip", (Dns.GetHostName()), RegistryValueKind.String);
                Registry.SetValue(g_keyName, "numtimeslicenseenterredwrong", "0", RegistryValueKind.String);
                Registry.SetValue(g_keyName, "SplashDelay", "0", RegistryValueKind.String);
                Registry.SetValue(g_keyName, "SplashOnStartup", "1", RegistryValueKind.String);      
                g_bFirstTimeRunning = true;
            }
            // lastused is overwritten with today before fnFigureLicenseOrDemo reads it, because
            // fnCreateFolders calls this method first.
            Registry.SetValue(g_keyName, "lastip", "", RegistryValueKind.String);
            Registry.SetValue(g_keyName, "lastused", g_strTodaysDate, RegistryValueKind.String);
            g_iNumTimesLicenseEnterredWrong = Convert.ToInt16(Registry.GetValue(g_keyName, "numtimeslicenseenterredwrong", ""));
            // The user's splash setting, which fnSaveWriteAppSettingsFile writes to mem.txt.
            g_bSplashOnStartup = (Convert.ToString(Registry.GetValue(g_keyName, "SplashOnStartup", "")) == "1");
        }
        /// <summary>
        /// Loads the license state, runs the demo check only when no key has been accepted (batoy
        /// -1), then the locked-state check, then fnCheckBatoy, which also writes the state back to
        /// the registry.
        /// </summary>
        public void fnFigureLicenseOrDemo()
        {
            g_iBatoy = Convert.ToInt16(Registry.GetValue(g_keyName, "batoy", ""));
            // This reads today's date, written moments earlier by
            // fnFirstTimeArcticMemorizerRegistry.
            g_strLastRunDate = Convert.ToString(Registry.GetValue(g_keyName, "lastused", ""));

            // has not purchased license key yet
            if (g_iBatoy != -1)
            {
                fnCheckIfDemo();
            }

            fnDisableAppIfUserEnterredBadPasswordAndBatoyWasAlreadyZero();
            fnCheckBatoy();

        }
        /// <summary>
        /// Fills the owner and host fields with this machine's host name when they are still null,
        /// writes the state to the registry, turns state 1 into 0 after more than five bad keys,
        /// and, on a state of 0 outside a first run, counts another bad key, shows a message, opens
        /// the store page and quits.
        /// </summary>
        private Boolean fnCheckBatoy()
        {
            String strThisCompName = (Dns.GetHostName());
            // if first time running
            if (g_strBatoyip == null)
            {
                g_strBatoyip = strThisCompName; 
            }
            if (g_strOwner == null)
            {
                g_strOwner = strThisCompName; 
            }
            // g_strBatoyip was just set to the host name, so when g_iBatoy is anything but -1 the
            // second branch sets it to 1.
            if (g_strBatoyip.CompareTo("") == 0) 
            {
                g_strBatoyip = strThisCompName;
            }
            else if ((g_iBatoy != -1) && (strThisCompName.CompareTo(g_strBatoyip) == 0))
            {
                g_iBatoy = 1;
            }
            // Writes Owner, batoy and lastip before the bad-password check below can change batoy.
            fnSaveWriteMemorizerRegistry(g_bCheckSum);
            if (g_iBatoy == 1)
            {
                // More than five bad entries is the limit; with a count of 6, state 1 becomes 0
                // both here and in the registry.
                if (g_iNumTimesLicenseEnterredWrong > 5)
                {
                    g_iBatoy = 0;
                    Registry.SetValue(g_keyName, "batoy", "0", RegistryValueKind.String);
                }
            }
            if ((g_iBatoy == 0) && (!g_bFirstTimeRunning))
            {
                fnIncrementNumTimesBadPassword(); 
                if (!g_bFirstTimeRunning)
                {
                    MemMessage memMessage = new MemMessage();
                    memMessage.MyMessage = "Sorry you have enterred a wrong password. Please purchase Memorizer from the Arctic Store.";
                    DialogResult result = memMessage.ShowDialog();
                    fnRedirectToArcticMemorizerWeb();
                    // Application.Exit, Close and Dispose together end the message loop and
                    // release the form, so nothing after this call is meant to run.
                    Application.Exit();
                    Close();
                    Dispose();    // release everything and QUIT!
                }
            }
            int i = 0;
            return g_bFirstTimeRunning;
        }
        /// <summary>
        /// Shows the bad-license message and then opens the purchase page through fnOpenShopArctic.
        /// </summary>
        public void fnRedirectToArcticMemorizerWeb()
        {
            MemMessage memMessage = new MemMessage();
            memMessage.MyMessage = "Sorry you do not have a good license. Try re-enterring, or purchase from the Arctic Store, which we will redirect to you now...";
            memMessage.ShowDialog();
            fnOpenShopArctic();
        }
        /// <summary>
        /// Starts a browser process on the purchase page; the same steps appear in
        /// purchaseToolStripMenuItem_Click.
        /// </summary>
        private static void fnOpenShopArctic()
        {
            System.Diagnostics.Process shopArcticSite = new System.Diagnostics.Process();
            shopArcticSite.EnableRaisingEvents = false;
            shopArcticSite.StartInfo.FileName = "iexplore";
            shopArcticSite.StartInfo.Arguments = "http://shop.lansatix.com/Memorizer-00000002.htm";
            shopArcticSite.Start();
        }
        /// <summary>
        /// Writes the owner, the state value as text (1, 0 or -1) and the host name;
        /// Convert.ToString turns a null host name into an empty string.
        /// </summary>
        public void fnSaveWriteMemorizerRegistry(Boolean bCheckSum)
        {
            Registry.SetValue(g_keyName, "Owner", g_strOwner, RegistryValueKind.String);
            Registry.SetValue(g_keyName, "batoy", g_iBatoy.ToString(), RegistryValueKind.String);
            Registry.SetValue(g_keyName, "lastip", Convert.ToString(g_strBatoyip), RegistryValueKind.String);
        }
        /// <summary>
        /// Raises the count in memory and in the registry together, so the limit checks and the
        /// next launch see the same number.
        /// </summary>
        private void fnIncrementNumTimesBadPassword()
        {
            g_iNumTimesLicenseEnterredWrong++;
            Registry.SetValue(g_keyName, "numtimeslicenseenterredwrong", Convert.ToString(g_iNumTimesLicenseEnterredWrong), RegistryValueKind.String);
        }
        /// <summary>
        /// Acts only when the state is 0: it asks for a key again, and when none is accepted it
        /// counts another bad entry and exits once more than five have been recorded.
        /// </summary>
        private void fnDisableAppIfUserEnterredBadPasswordAndBatoyWasAlreadyZero()
        {
            if (g_iBatoy == 0)
            {
                fnRedirectToArcticMemorizerWeb();
                // The returned value replaces the field, because fnCheckForLicenseKey only changes
                // its own parameter of the same name.
                g_bCheckSum = fnCheckForLicenseKey(g_bCheckSum);
                // if CHECK SUM is true now -> good license
                // else -> hack file or bad license key
                if (!g_bCheckSum)
                {                        
                    fnIncrementNumTimesBadPassword();
                    if (g_iNumTimesLicenseEnterredWrong > 5)
                    {
                        Registry.SetValue(g_keyName, "batoy", "0", RegistryValueKind.String);
                        Application.Exit();
                    }
                }
            }
        }
        /// <summary>
        /// Expects g_strLastRunDate in MM/DD/YYYY form; fewer than three parts after splitting on
        /// '/' makes the index reads throw.
        /// </summary>
        public void fnSetCompareDates()
        {
            g_tokens = g_strLastRunDate.Split(g_delims);
            g_strCompareMonth = g_tokens[0];
            g_strCompareDay = g_tokens[1];
            g_strCompareYear = g_tokens[2];
        }
        /// <summary>
        /// Registry setup runs first, then the folder and a default memorizer.ini are created only
        /// when missing, so an existing file is never overwritten.
        /// </summary>
        private void fnCreateFolders()
        {
            fnFirstTimeArcticMemorizerRegistry();
            if (!System.IO.Directory.Exists("C:\\program files (x86)\\LansaTix\\memorizer"))
            {
                System.IO.Directory.CreateDirectory("C:\\program files (x86)\\LansaTix\\memorizer");        
            }
            if (!System.IO.File.Exists("C:\\program files (x86)\\LansaTix\\memorizer\\memorizer.ini"))
            {
                System.IO.StreamWriter pWrite;
                pWrite = new StreamWriter("C:\\program files (x86)\\LansaTix\\memorizer\\memorizer.ini"); 
                // The default file holds two size settings and three test names, which match the
                // three tests in the default TestQ.txt by position.
                pWrite.WriteLine("maxtests=7");
                pWrite.WriteLine("maxq=20");                
                pWrite.WriteLine("test1=HistoryTest");
                pWrite.WriteLine("test2=MathTest");
                pWrite.WriteLine("test3=JobDetails");
                pWrite.Close();
            }            
        }
        /// <summary>
        /// Writes the default question file in the layout fnMyInitialize parses: a header,
        /// "question: answer" lines, and a separator after each test.
        /// </summary>
        private static void fnCreateInitialTestFile()
        {
            if (!System.IO.File.Exists("C:\\program files (x86)\\LansaTix\\memorizer\\TestQ.txt"))
            {
                System.IO.StreamWriter pWrite;
                pWrite = new StreamWriter("C:\\program files (x86)\\LansaTix\\memorizer\\TestQ.txt"); 
                pWrite.WriteLine("TEST: HistoryTest");
                pWrite.WriteLine("Who was the Confederate General?: Robert E. Lee");
                pWrite.WriteLine("What year did the Civil War start?: 1861");
                pWrite.WriteLine("Who was the president during the Civil War?: Abraham Lincoln");
                pWrite.WriteLine("Name some of the armaments during the Civil War?: <key>cannon</key>,<key>smooth bore rifle</key>,<key>musket</key>");
                pWrite.WriteLine("============================================");
                pWrite.WriteLine("TEST: MathTest");
                pWrite.WriteLine("What is 1 + 1:2");
                pWrite.WriteLine("Name 3 famous mathematicians: <key>Archimedes</key>,<key>Newton</key>,<key>Bernoulli</key>");
                pWrite.WriteLine("What is 50 * 20: 1000");
                pWrite.WriteLine("============================================");
                pWrite.WriteLine("TEST: JobDetails");
                pWrite.WriteLine("What time do I come in?:9 am");
                pWrite.WriteLine("What are the 3 rules to cleaning anything?: <key>Work Top to Bottom</key>,<key>Work Right to Left</key>,<key>Keep the sponge clean</key>");
                pWrite.WriteLine("What direction do you wipe mirrors?: Clockwise");
                pWrite.WriteLine("============================================");
             
                pWrite.Close();
            }
        }
        /// <summary>
        /// Builds today's date from the month, day and year of DateTime.Now; month 3 and day 5 give
        /// "03/05/" followed by the year.
        /// </summary>
        private void fnFigureDate()
        {
            g_strTodaysDate = "";
            g_strTodaysDate = Convert.ToString(DateTime.Now);
            g_strMonth = Convert.ToString(DateTime.Now.Month);
            g_strDay = Convert.ToString(DateTime.Now.Day);
            g_strYear = Convert.ToString(DateTime.Now.Year);
            g_strTodaysDate = (fnTwoDigit(g_strMonth) + "/" + fnTwoDigit(g_strDay) + "/" + g_strYear);
            g_delims = "/".ToCharArray(); 
        }       
        //BEGIN FORM STUFF
        public Form1()
        {
            // The controls must exist first, because fnMyInitialize can show dialogs and end the
            // application before the form is shown.
            InitializeComponent();
            fnMyInitialize(); 
        }    
        /// <summary>
        /// Fills the test list, plays a fixed splash sequence, and, when the state is still 0, asks
        /// for payment and a key, exiting if none is accepted.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {            
            // load app dropdown list programmatically
            if (cbxApp.Items.Count == 0)
            {

                // Only the first g_iAppLimit names are added, in memorizer.ini order, so a combo
                // index is also a row index into the question arrays.
                cbxApp.Items.Clear();
                Int32 iLoop;

                for (iLoop = 0; iLoop < g_iAppLimit; iLoop++)
                {
                    cbxApp.Items.Add(strArrAPPS[iLoop]);
                }
            }

            SplashScreen.ShowSplashScreen();

            // The sequence below sleeps 16 times for 120 ms, about 1.9 seconds, on the UI thread.
            Int32 iSpeed = 120;
            Application.DoEvents();
            SplashScreen.SetStatus("Loading Application.");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application.");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application..");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application...");
            SplashScreen.SetStatus("Loading Application...");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application...");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application...");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application....");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application....");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application....");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Application.......");
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Virus Definitions...");	// leave this text constant!!!
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Virus Definitions...");	        // leave this text constant!!!
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Virus Definitions...", false);	// leave this text constant!!!
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Virus Definitions...", false);	// leave this text constant!!!
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Virus Definitions...", false);	// leave this text constant!!!
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.SetStatus("Loading Virus Definitions...", false);	// leave this text constant!!!
            System.Threading.Thread.Sleep(iSpeed);
            SplashScreen.CloseForm();

            // A state of 0 here means no key has been accepted; fnPromptUserForCash may set
            // g_bCheckSum, in which case fnCheckForLicenseKey returns true without showing its
            // dialog.
            if (g_iBatoy == 0)
            {
                fnPromptUserForCash();
                g_bCheckSum = fnCheckForLicenseKey(g_bCheckSum);
                // if CHECK SUM is true now -> good license
                // else -> hack file or bad license key
                if (!g_bCheckSum)
                {
                    Application.Exit();
                }
            }
        }
        // PROMPT USER FOR REQUIRED CASH
        private void fnPromptUserForCash()
        {
            MemMessage memMessage = new MemMessage();
            memMessage.MyMessage = "Your trial period has ended. To continue use, please purchase the software from www.lansatix.com, and receive the passcode immediately upon payment.";
            DialogResult result = memMessage.ShowDialog();
            if (result.Equals(DialogResult.OK))
            {
                // PROMPT USER - INPUT ACTIVATION KEY
                License licForm = new License();            // pops up form to make user input passcode
                DialogResult result2 = licForm.ShowDialog();

                if (result2 == DialogResult.No)
                {
                    try
                    {
                        fnIncrementNumTimesBadPassword();
                        fnRedirectToArcticMemorizerWeb();
                        Close();
                        Application.Exit();
                    }
                    catch (Exception)
                    {
                        
                    }
                }                
                else if (result2 == DialogResult.Yes)
                {
                    g_bCheckSum = true;
                    g_iBatoy = -1;
                    g_strOwner = licForm.OwnerName;
                    // Only mem.txt is written here; the registry batoy value is left as it was.
                    fnSaveWriteAppSettingsFile(g_bCheckSum);
                }
                else
                {
                    fnIncrementNumTimesBadPassword();
                    Application.Exit();
                }
            }
            else
            {
                fnIncrementNumTimesBadPassword();
                // open the website
                System.Diagnostics.Process shopArcticSite = new System.Diagnostics.Process();
                shopArcticSite.EnableRaisingEvents = false;
                shopArcticSite.StartInfo.FileName = "iexplore";
                shopArcticSite.StartInfo.Arguments = "http://www.lansatix.com";
                shopArcticSite.Start();
                Application.Exit();
            }
        }
        /// <summary>
        /// Check how many days of the demo are left. If some are left, pop alert saying how many days remain.
        /// When the 7 days are used up, ask for a license key
        /// </summary>
        private void fnCheckIfDemo()
        {
            // FIGURE OUT LAST TIME USED...
            string g_strInstallKeyValue = "";
            g_strInstallKeyValue = Convert.ToString(Registry.GetValue(g_keyName, "MemorizerInstall", ""));
            try
            {
                String[] strTokeRupee;
                strTokeRupee = g_strInstallKeyValue.Split(g_delims);
                g_strCompareMonth = strTokeRupee[0];
                g_strCompareDay = strTokeRupee[1];
                g_strCompareYear = strTokeRupee[2];

                DateTime compareDate = new DateTime(Convert.ToInt16(g_strCompareYear), Convert.ToInt16(g_strCompareMonth), Convert.ToInt16(g_strCompareDay));
                string sCompareDate = g_strCompareYear + fnTwoDigit(g_strCompareMonth) + fnTwoDigit(g_strCompareDay);
                string sDate = g_strYear + fnTwoDigit(g_strMonth) + fnTwoDigit(g_strDay);
                Int32 iCompareDate = Convert.ToInt32(sCompareDate);
                Int32 iDate = Convert.ToInt32(sDate);
                Int16 iHolderOfDate1Year = Convert.ToInt16(g_strCompareYear);
                Int16 iHolderOfDate1Month = Convert.ToInt16(fnTwoDigit(g_strCompareMonth));
                Int16 iHolderOfDate1Day = Convert.ToInt16(fnTwoDigit(g_strCompareDay));
                Int16 iHolderOfDate2Year = Convert.ToInt16(g_strYear);
                Int16 iHolderOfDate2Month = Convert.ToInt16(fnTwoDigit(g_strMonth));
                Int16 iHolderOfDate2Day = Convert.ToInt16(fnTwoDigit(g_strDay));
                // Install date minus today is zero or negative; installed four days ago gives
                // ts.Days of -4, its absolute value 4, and 3 days left.
                TimeSpan ts = new DateTime(iHolderOfDate1Year, iHolderOfDate1Month, iHolderOfDate1Day) - new DateTime(iHolderOfDate2Year, iHolderOfDate2Month, iHolderOfDate2Day);

                Int16 iAbsNumDaysDone = System.Math.Abs(Convert.ToInt16(ts.Days));
                g_iNumDaysDemoLeft = 7 - iAbsNumDaysDone;

                // if user is still running 
                if ((g_iBatoy == 1) && (g_iNumDaysDemoLeft > 0)) // demo version software
                {
                    // tell user will close really soon, so if they want to buy will buy, else will learn can only open so many times
                    MemMessage memMessage = new MemMessage();
                    memMessage.MyMessage = "This is the Memorizer Demo version. The trial period ends in " + g_iNumDaysDemoLeft + " days.";
                    memMessage.ShowDialog();
                }
                // if user has run out of time for demo
                if((g_iBatoy == 1) && (g_iNumDaysDemoLeft <= 0))
                {
                    MemMessage memMessage = new MemMessage();
                    memMessage.MyMessage = "Your Memorizer trial period has ended. If you find this program useful, please purchase the software at www.lansatix.com and receive the passcodes immediately upon payment.";
                    memMessage.ShowDialog();
                    fnOpenShopArctic();
                    // PROMPT USER - INPUT ACTIVATION KEY HERE
                    License licForm = new License();
                    DialogResult result = licForm.ShowDialog();

                    if (result == DialogResult.No)
                    {
                        try
                        {
                            fnIncrementNumTimesBadPassword();
                            fnRedirectToArcticMemorizerWeb();
                            Close();
                            Application.Exit();
                        }
                        catch (Exception) { }
                    }
                    else if (result == DialogResult.Yes)
                    {
                        
                        g_bCheckSum = true;
                        g_iBatoy = -1;
                        g_strOwner = licForm.OwnerName;
                        fnSaveWriteAppSettingsFile(g_bCheckSum);
                    }
                    else
                    {
                        fnIncrementNumTimesBadPassword();
                        Application.Exit();
                    }
                }
                // Reached after the checks above, so state 0 also arrives here and is sent to the
                // payment prompt.
                if (g_iBatoy == 0)
                {
                    fnPromptUserForCash();
                }
            }
            catch (Exception) { } 
        }

        /// <summary>
        /// With a test selected, reloads everything, then shows one formTest dialog per question
        /// line, adds each answer's weighted worth to g_fMyScore, and shows the total.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {            
            g_iSelectApp = cbxApp.SelectedIndex;
            DialogResult dialogResult;
            if (g_iSelectApp == -1)
            {
                MessageBox.Show("Please select a test before starting.");
            }
            else
            {
                // This reruns the whole startup sequence, including registry writes, license
                // checks and dialogs, and rebuilds every array, so answers and worths from an
                // earlier run are cleared.
                fnMyInitialize();
                g_fMyScore = 0;

                // Length counts every cell of the two-dimensional array, g_iMAXAPPS times
                // g_iMAXQS; past the test's last line the entry is null or the index leaves the
                // row, and the exception is caught below.
                for (Int32 iQuestion = 0; iQuestion < strArrArrQUES.Length; iQuestion++)
                {
                    formTest MyForm = new formTest();

                    try
                    {
                        // For the default line "What is 1 + 1:2" the first colon is at 13, so the
                        // form shows "What is 1 + 1:" and expects "2"; any space after the colon
                        // stays in the expected answer.
                        string strQuestionLine = strArrArrQUES[g_iSelectApp, iQuestion];        // gives us = Q10:what is he's nick name? 
                        Int32 iColon = strQuestionLine.IndexOf(":") + 1;                               // gives us = Q10:
                        MyForm.MyQuestion = strQuestionLine.Substring(0, iColon);                       // puts Q10: on form
                        MyForm.MyAnswer = strQuestionLine.Substring(iColon);                // the expected answer, to compare to user input

                        dialogResult = MyForm.ShowDialog();                                 // test form

                        // check if user went back, checked answer,ignored,or skipped...
                        if (dialogResult == DialogResult.Yes)        // user clicked submit, same as hitting green check mark
                        {
                            // gets awared percentage
                            if (MyForm.MyScoreReturned >= 1)          // gets awarded full amount percentage
                            {
                                g_fLastAnswerWorth = g_arrFEachQWorth[g_iSelectApp, iQuestion];
                            }
                            else                                        // gets awarded either partial or no percentage
                            {
                                // A fraction below 1 scales the worth; 0.5 on a 25-point question
                                // adds 12.5, and 0 adds nothing.
                                g_fLastAnswerWorth = (g_arrFEachQWorth[g_iSelectApp, iQuestion] * MyForm.MyScoreReturned);
                            }
                            // what this answer added, taken off again if the user goes back
                            g_fMyScore += g_fLastAnswerWorth;
                            // gets user answers and stores
                            strArrArrANS[g_iSelectApp, iQuestion] = MyForm.MyUserAnswer;   // stores user input store for back       
                            g_arrFEachAWorth[g_iSelectApp, iQuestion] = g_fLastAnswerWorth; // stores what this answer added
                            MyForm.Close();
                            MyForm.Dispose();
                        }
                        else if (dialogResult == DialogResult.Ignore)        // go back
                        {
                            // Subtracting two combined with the loop's increment steps back one
                            // question, and what that question's answer added is taken off. From
                            // the first question the index becomes -1, which throws and is caught,
                            // and the next pass returns to index 0.
                            iQuestion -= 2; 
                            MyForm.Dispose();
                            // From question 2, iQuestion becomes 0, so the worth stored for
                            // question 1 is taken off and the loop's increment resumes at question
                            // 1.
                            g_fMyScore -= g_arrFEachAWorth[g_iSelectApp, iQuestion + 1];
                            g_arrFEachAWorth[g_iSelectApp, iQuestion + 1] = 0;
                        }
                        else if (dialogResult == DialogResult.Abort)     // skip
                        {
                            // question is skipped, so it is not worth anything at all
                            g_arrFEachQWorth[g_iSelectApp, iQuestion] = 0;
                            MyForm.Close();
                            MyForm.Dispose();
                            continue;
                        }
                        else  // no, so, 1) fail, 0) fail, 2) fail
                        {
                            // mark as no, zero score
                            strArrArrANS[g_iSelectApp, iQuestion] = MyForm.MyUserAnswer;   // stores user input not store for back       
                            // The answer is kept for the summary but adds nothing, and g_fMyScore
                            // is left unchanged.
                            g_arrFEachAWorth[g_iSelectApp, iQuestion] = 0; // zero score               
                            
                            MyForm.Close();
                            MyForm.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        MyForm.Dispose();
                    }
                }
                MessageBox.Show("Your Score: " + g_fMyScore.ToString());
            }
        }       

        private void cbxApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // don't do anything until user hits go
        }

        /// <summary>
        /// Shows the score, then overwrites myscore.txt with the test header, the score, and Q, A
        /// and V lines for each question of the selected test, and opens the file through the
        /// shell.
        /// </summary>
        private void btnSummary_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Your Score: " + g_fMyScore.ToString());            
            try
            {                
                System.IO.StreamWriter pWriteScore;                
                pWriteScore = new StreamWriter("C:\\program files (x86)\\LansaTix\\memorizer\\myscore.txt");

                pWriteScore.WriteLine("Your Name: ");
                // Uses the last Start's selection; before any Start, g_iSelectApp is 0, so test
                // 0's rows are written.
                pWriteScore.WriteLine(g_strArrTestName[g_iSelectApp]);
                pWriteScore.WriteLine("Score: " + g_fMyScore.ToString());
                pWriteScore.WriteLine();
                for (Int32 iQuestion = 0; iQuestion < g_arrINumOfQues[g_iSelectApp]; iQuestion++)
                {
                    pWriteScore.WriteLine("Q" + iQuestion.ToString() + ":" + strArrArrQUES[g_iSelectApp, iQuestion]);
                }
                pWriteScore.WriteLine();
                for (Int32 iQuestion = 0; iQuestion < g_arrINumOfQues[g_iSelectApp]; iQuestion++)
                {
                    pWriteScore.WriteLine("A" + iQuestion.ToString() + ":" + strArrArrANS[g_iSelectApp, iQuestion]);
                }
                pWriteScore.WriteLine();
                for (Int32 iQuestion = 0; iQuestion < g_arrINumOfQues[g_iSelectApp]; iQuestion++)
                {
                    // V lines are what each answer added, so they sum to the score shown above.
                    pWriteScore.WriteLine("V" + iQuestion.ToString() + ":" + g_arrFEachAWorth[g_iSelectApp, iQuestion]);
                }
                pWriteScore.WriteLine();
                pWriteScore.Close();
                
                string strInstallFolder = "C:\\program files (x86)\\LansaTix\\memorizer\\";

                Process procViewer = new Process();
                procViewer.StartInfo.WorkingDirectory = strInstallFolder;
                procViewer.StartInfo.FileName = "myscore.txt";
                procViewer.StartInfo.Arguments = "C-Sharp Console application";
                procViewer.StartInfo.CreateNoWindow = false;
                procViewer.Start();

                // Blocks this form until the started viewer process exits.
                procViewer.WaitForExit();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //open the documentation
            System.Diagnostics.Process.Start("C:\\program files (x86)\\LansaTix\\memorizer\\Arctic Memorizer Instructions.doc");

        }

        private void purchaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process shopArcticSite = new System.Diagnostics.Process();
            shopArcticSite.EnableRaisingEvents = false;
            shopArcticSite.StartInfo.FileName = "iexplore";
            shopArcticSite.StartInfo.Arguments = "http://shop.lansatix.com/Memorizer-00000002.htm";
            shopArcticSite.Start();
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the Yes branch sets only the local
        /// copy; callers must store the returned value. When passed true it returns true at once;
        /// otherwise No counts a bad entry and quits, Yes records the license, and any other result
        /// returns false.
        /// </summary>
        public bool fnCheckForLicenseKey(bool g_bCheckSum)
        {
            if (!g_bCheckSum)
            {
                // PROMPT USER - INPUT ACTIVATION KEY
                License licForm = new License();            // pops up form to make user input passcode
                DialogResult result = licForm.ShowDialog();

                if (result == DialogResult.No)
                {
                    try
                    {
                        fnIncrementNumTimesBadPassword();
                        fnRedirectToArcticMemorizerWeb();
                        Close();
                        Application.Exit();
                    }
                    catch (Exception)
                    {

                    }
                }
                else if (result == DialogResult.Yes)
                {
                    g_bCheckSum = true;
                    g_iBatoy = -1;
                    g_strOwner = licForm.OwnerName;
                    // Writes mem.txt with CheckSum=1, the new owner and state -1.
                    fnSaveWriteAppSettingsFile(g_bCheckSum);
                }
            }
            return g_bCheckSum;
        }

        /// <summary>
        /// Called to create app folder and app settings text file.
        /// </summary>
        private void fnFirstRun()
        {
            g_strAppPath = "C:\\Program Files\\Memorizer";
            g_strAppSettingsFile = g_strAppPath + "\\msf\\mem.txt";

            if (!System.IO.Directory.Exists(g_strAppPath + "\\msf"))
            {
                System.IO.Directory.CreateDirectory(g_strAppPath + "\\msf");
                // create app settings text file
                try
                {
                    System.IO.StreamWriter writeLastRunDate;
                    writeLastRunDate = new StreamWriter(g_strAppPath + "\\msf\\mumo.txt", false);
                    // today's date, worked out by fnFigureDate
                    writeLastRunDate.WriteLine("MEMInstall=" + g_strTodaysDate);
                    writeLastRunDate.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Bad write to LastRunDate file: " + ex.ToString());
                }
                // Passing true makes this first settings file record CheckSum=1.
                fnFirstTimeCreateAppFile(true);
            }
        }
        // called when there is first time user without folder, app settings text file

        private void fnFirstTimeCreateAppFile(bool bCheckSum)
        {
            // create file
            fnSaveWriteAppSettingsFile(bCheckSum);
        }

        /// <summary>
        /// Pads a one-character value with a leading zero, so "3" becomes "03" while "12" stays; an
        /// empty string becomes "0".
        /// </summary>
        private string fnTwoDigit(string inStr)
        {
            string outStr = inStr;
            if (inStr.Length < 2)
            {
                outStr = "0" + outStr;
            }
            return outStr;
        }
        /// <summary>
        /// Splash will check this file to see if the user setting is on or off. 
        /// The setting can always be changed by the user them self. 
        /// </summary>
        private void fnSaveWriteAppSettingsFile(Boolean bCheckSum)
        {
            try
            {
                System.IO.StreamWriter writeAppSettingsFile;
                writeAppSettingsFile = new StreamWriter(@"C:\Program Files\Memorizer\msf\mem.txt", false);
                if (g_bSplashOnStartup == true)
                {
                    writeAppSettingsFile.WriteLine("SplashOnStartup=1");
                }
                else
                {
                    writeAppSettingsFile.WriteLine("SplashOnStartup=0");
                }
                // This writes the parameter, not the field g_bCheckSum.
                if (bCheckSum == true)
                {
                    writeAppSettingsFile.WriteLine("CheckSum=1");
                }
                else
                {
                    writeAppSettingsFile.WriteLine("CheckSum=0");
                }
                writeAppSettingsFile.WriteLine("SplashDelay=" + Convert.ToString(g_iSplashDelay));
                writeAppSettingsFile.WriteLine("Owner=" + g_strOwner);
                
                writeAppSettingsFile.WriteLine("Batoy=" + g_iBatoy.ToString());
                writeAppSettingsFile.WriteLine("Batoyip=" + g_strBatoyip);

                writeAppSettingsFile.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }
}
