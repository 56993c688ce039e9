/*
 * Keeps the save data as a list of eight text lines, loaded once in the constructor and rewritten
 * in full after each change. saveType picks the backing file: 0 uses GameLog.txt in user and
 * assembly isolated storage, and 1, the value set here, uses SavesDir/001.sav resolved against the
 * current directory. LogMgr_Get and LogMgr_Set read and edit listStr through this instance, and
 * every setter ends with ReWrite. The unlock and achievement methods here wrap those setters, and
 * Refresh_Menu_Status copies practice unlocks for the current difficulty into public flags.
 */
using System.Collections.Generic;
using System.IO.IsolatedStorage;
using System.IO;
using AldeRen;

namespace RalriNix._11_Log
{
    public class LogMgr
    {
        public LogMgr()
        {
            // The file must be loaded before the helpers are created, because their getters index
            // listStr directly.
            CreateOrOpen();
            MyGet = new LogMgr_Get(this);
            MySet = new LogMgr_Set(this);
        }

        /// <summary>
        /// Joined and passed through Path.GetFullPath, so the save file moves with the process's
        /// current directory.
        /// </summary>
        private const string cloudSave_0 = "SavesDir";
        private const string cloudSave_1 = "/001.sav";

        private const string seed = "TearsOfLuna";
        private const string fileName = "GameLog.txt";
        private const string y = "y";

        public LogMgr_Get MyGet;
        public LogMgr_Set MySet;

        /// <summary>
        /// These are reopened for each load or rewrite and released by closeStream; nothing stays
        /// open between calls.
        /// </summary>
        IsolatedStorageFile isoStore;
        IsolatedStorageFileStream stream;
        StreamReader reader;
        StreamWriter writer;

        private int saveType = 1;
        /// <summary>
        /// One entry per save line: 0 practice unlocks, 1 difficulty unlocks, 2 boss rush, 3 to 5
        /// achievement progress, 6 option fields, 7 cover-fire modes. The line0 to line7 properties
        /// below index it directly and throw if fewer lines were loaded.
        /// </summary>
        public List<string> listStr = new List<string>();

        public string line0 { get { return listStr[0]; } set { listStr[0] = value; } }
        public string line1 { get { return listStr[1]; } set { listStr[1] = value; } }
        public string line2 { get { return listStr[2]; } set { listStr[2] = value; } }
        public string line3 { get { return listStr[3]; } set { listStr[3] = value; } }
        public string line4 { get { return listStr[4]; } set { listStr[4] = value; } }
        public string line5 { get { return listStr[5]; } set { listStr[5] = value; } }
        public string line6 { get { return listStr[6]; } set { listStr[6] = value; } }
        public string line7 { get { return listStr[7]; } set { listStr[7] = value; } }


        /// <summary>
        /// Set only by Refresh_Menu_Status from the current Cfg.eDifficulty; they keep their old
        /// values after a save change until it is called again.
        /// </summary>
        public bool IsEn_Practice_G1;
        public bool IsEn_Practice_G2;
        public bool IsEn_Practice_G3;
        public bool IsEn_Practice_G4;
        
        /// <summary>
        /// The Arc and BossRush steps have empty bodies, so only the four practice flags change.
        /// </summary>
        public void Refresh_Menu_Status()
        {
            Refresh_Menu_G_Status_Arc();
            Refresh_Menu_G_Status_Practice();
            Refresh_Menu_BossRush();
        }
        private void Refresh_Menu_G_Status_Arc()
        {
           
        }
        private void Refresh_Menu_G_Status_Practice(){
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: IsEn_Practice_G1 = MyGet.Get_Practice_N_G1; break;
                case EDifficulty._2H: IsEn_Practice_G1 = MyGet.Get_Practice_H_G1; break;
                case EDifficulty._3L: IsEn_Practice_G1 = MyGet.Get_Practice_L_G1; break;
                default: IsEn_Practice_G1 = false; break;
            }
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: IsEn_Practice_G2 = MyGet.Get_Practice_N_G2; break;
                case EDifficulty._2H: IsEn_Practice_G2 = MyGet.Get_Practice_H_G2; break;
                case EDifficulty._3L: IsEn_Practice_G2 = MyGet.Get_Practice_L_G2; break;
                default: IsEn_Practice_G2 = false; break;
            }
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: IsEn_Practice_G3 = MyGet.Get_Practice_N_G3; break;
                case EDifficulty._2H: IsEn_Practice_G3 = MyGet.Get_Practice_H_G3; break;
                case EDifficulty._3L: IsEn_Practice_G3 = MyGet.Get_Practice_L_G3; break;
                default: IsEn_Practice_G3 = false; break;
            }
            switch (Cfg.eDifficulty)
            {
                case EDifficulty._1N: IsEn_Practice_G4 = MyGet.Get_Practice_N_G4; break;
                case EDifficulty._2H: IsEn_Practice_G4 = MyGet.Get_Practice_H_G4; break;
                case EDifficulty._3L: IsEn_Practice_G4 = MyGet.Get_Practice_L_G4; break;
                default: IsEn_Practice_G4 = false; break;
            }
        }
        private void Refresh_Menu_BossRush()
        {
        }
        
        private bool[] isTmp3 = new bool[3];
        
        /// <summary>
        /// temp keeps the first line. If there is no second line, the file is treated as new, and
        /// the eight default lines are written before the streams are reopened.
        /// </summary>
        private void CreateOrOpen(){
            if (saveType == 0) openStream_0_IsolatedStorageFile();
            else if (saveType == 1) openStream_1_Cloud();

            string temp = reader.ReadLine();
            if (reader.ReadLine() == null)
            {
                // Defaults: only normal practice G1 is open, all three difficulties are enabled,
                // boss rush is off, no achievement progress is recorded, the option fields hold
                // their starting codes and all three cover-fire modes are on.
                writer.WriteLine(LogMgr_Data.status0_01);
                writer.WriteLine(LogMgr_Data.status1_03);
                writer.WriteLine(LogMgr_Data.status2_00);
                writer.WriteLine(LogMgr_Data.status3_00);
                writer.WriteLine(LogMgr_Data.status4_00);
                writer.WriteLine(LogMgr_Data.status5_00);
                writer.WriteLine(LogMgr_Data.status6_00);
                writer.WriteLine(LogMgr_Data.status7_03);
                closeStream();
                if (saveType == 0) openStream_0_IsolatedStorageFile();
                else if (saveType == 1) openStream_1_Cloud();
            }

            closeStream();

            if (saveType == 0)
            {
                listStr = new List<string>();
                if (temp != null) listStr.Add(temp);
                string line;
                while ((line = reader.ReadLine()) != null) listStr.Add(line);
            }
            else if (saveType == 1)
            {
                // In the cloud path the file is read again with File.ReadAllLines after the
                // streams are closed, so listStr mirrors the whole file, including the defaults
                // just written for a new one.
                var file = File.ReadAllLines(Path.GetFullPath(cloudSave_0 + cloudSave_1));
                listStr = new List<string>();
                foreach (var line in file) listStr.Add(line);
            }
            

            closeStream();
        }

        private void openStream_0_IsolatedStorageFile()
        {
            // Scoped to user and assembly, so each user account gets its own GameLog.txt.
            isoStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.User |
                                                     IsolatedStorageScope.Assembly,
                                                     null, null);

            // An empty file is created on first run so that the FileMode.Open call below can
            // succeed.
            if (!isoStore.FileExists(fileName))
                isoStore.CreateFile(fileName).Close();

            stream = isoStore.OpenFile(fileName, FileMode.Open,
                                      FileAccess.ReadWrite,
                                      FileShare.ReadWrite);

            // 取得对文件句柄流的引用
            reader = new StreamReader(stream);
            // Reader and writer share one stream, and therefore one position, so reads and writes
            // in CreateOrOpen follow each other through the file.
            writer = new StreamWriter(stream);
        }

        /// <summary>
        /// The writer is closed before the stream so that its buffered text reaches the file. In
        /// the cloud path the stream and isoStore fields are not assigned, so calls on them throw
        /// and are absorbed by the empty catches; there, closing the writer is what closes the
        /// file.
        /// </summary>
        private void closeStream()
        {
            try { stream.Flush(); }
            catch { }
            writer.Close();
            try { stream.Close(); }
            catch { }
            try { stream.Dispose(); }
            catch { }
            writer.Dispose();
            try { isoStore.Dispose(); }
            catch { }
        }

        /// <summary>
        /// Writes each listStr entry as a line, from the start of the freshly opened file and in
        /// list order. Any exception is swallowed, so a failed save gives no signal to the caller.
        /// </summary>
        public void ReWrite()
        {
            try
            {
                if (saveType == 0) openStream_0_IsolatedStorageFile();
                else if (saveType == 1) openStream_1_Cloud();
                for (int i = 0; i < listStr.Count; i++) writer.WriteLine(listStr[i]);
                closeStream();
            }
            catch
            {
            }
        }

        private void openStream_1_Cloud()
        {
            // Creates the folder and an empty file on first run so that the FileMode.Open call can
            // succeed.
            if (!File.Exists(Path.GetFullPath(cloudSave_0 + cloudSave_1))) {
                Directory.CreateDirectory(Path.GetFullPath(cloudSave_0));
                File.Create(Path.GetFullPath(cloudSave_0 + cloudSave_1)).Close();
            }
            var fileStream = File.Open(Path.GetFullPath(cloudSave_0 + cloudSave_1), FileMode.Open);

            reader = new StreamReader(fileStream);
            writer = new StreamWriter(fileStream);
        }

        public bool 解锁Practice_N_G1()
        {
            return false;
        }
        public bool 解锁Practice_N_G2()
        {
            if (!MyGet.Get_Practice_N_G2)
            {
                MySet.Set_0_解锁Practice_N_G2();
                return true;
            }
            else return false;
        }
        public bool 解锁Practice_N_G3() { if (!MyGet.Get_Practice_N_G3) { MySet.Set_0_解锁Practice_N_G3(); return true; } else return false; }
        public bool 解锁Practice_N_G4() { if (!MyGet.Get_Practice_N_G4) { MySet.Set_0_解锁Practice_N_G4(); return true; } else return false; }

        /// <summary>
        /// A later stage writes a left-filled line, so unlocking H_G1 also marks N_G1 to N_G4 as
        /// open. A later call for one of those earlier stages then returns false.
        /// </summary>
        public bool 解锁Practice_H_G1() { if (!MyGet.Get_Practice_H_G1) { MySet.Set_0_解锁Practice_H_G1(); return true; } else return false; }
        public bool 解锁Practice_H_G2() { if (!MyGet.Get_Practice_H_G2) { MySet.Set_0_解锁Practice_H_G2(); return true; } else return false; }
        public bool 解锁Practice_H_G3() { if (!MyGet.Get_Practice_H_G3) { MySet.Set_0_解锁Practice_H_G3(); return true; } else return false; }
        public bool 解锁Practice_H_G4() { if (!MyGet.Get_Practice_H_G4) { MySet.Set_0_解锁Practice_H_G4(); return true; } else return false; }

        public bool 解锁Practice_L_G1() { if (!MyGet.Get_Practice_L_G1) { MySet.Set_0_解锁Practice_L_G1(); return true; } else return false; }
        public bool 解锁Practice_L_G2() { if (!MyGet.Get_Practice_L_G2) { MySet.Set_0_解锁Practice_L_G2(); return true; } else return false; }
        public bool 解锁Practice_L_G3() { if (!MyGet.Get_Practice_L_G3) { MySet.Set_0_解锁Practice_L_G3(); return true; } else return false; }
        public bool 解锁Practice_L_G4() { if (!MyGet.Get_Practice_L_G4) { MySet.Set_0_解锁Practice_L_G4(); return true; } else return false; }

        /// <summary>
        /// Each call replaces its whole line with that level's string, so calling a lower level
        /// after a higher one lowers the stored progress.
        /// </summary>
        public void 成就_已通关Normal() { MySet.Set_3_01_已通关Normal(); }
        public void 成就_已通关Hard() { MySet.Set_3_02_已通关Hard(); }
        public void 成就_已通关Lunatic() { MySet.Set_3_03_已通关Lunatic(); }
        public void 成就_已通关BossRush() { MySet.Set_3_04_已通关BossRush(); }

        public void 成就_初学者() { MySet.Set_4_01_初学者(); }
        public void 成就_爱好者() { MySet.Set_4_02_爱好者(); }
        public void 成就_专家() { MySet.Set_4_03_专家(); }
        public void 成就_达人() { MySet.Set_4_04_达人(); }

        public void 成就_通过1面() { MySet.Set_5_01_通过1面(); }
        public void 成就_通过2面() { MySet.Set_5_02_通过2面(); }
        public void 成就_通过3面() { MySet.Set_5_03_通过3面(); }
        public void 成就_达成ED1() { MySet.Set_5_04_达成ED1(); }
        public void 成就_达成ED2() { MySet.Set_5_05_达成ED2(); }
    }
}
