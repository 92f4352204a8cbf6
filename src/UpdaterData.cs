/*
 * Holds the updater's shared, bindable state: a status message plus the progress maximum and
 * position, each raising PropertyChanged when set so bound controls refresh. It also exposes
 * static settings for the timeout and speed cap and for the temporary folders. One lazily created
 * instance is reached through Instance. Both folder getters create their directory on disk if it
 * is missing each time they are read.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;

namespace ElectronicTradingSystem.Booter.Updater
{
    /// <summary>
    /// 进度条等绑定数据
    /// </summary>
    internal class UpdaterData : INotifyPropertyChanged, IShowInfomationObj
    {
        #region 属性
        private static UpdaterData _instance;

        public static UpdaterData Instance
        {
            get
            {
                // The first read creates the object, and later reads return that same object.
                if (_instance == null)
                {
                    _instance = new UpdaterData();
                }
                return _instance;
            }
        }

        private string _infomation = string.Empty;
        public string Infomation
        {
            get
            {
                return this._infomation;
            }
            set
            {
                this._infomation = value;
                // The setter does not compare old and new values, so every assignment raises the
                // event, even one that repeats the current value.
                OnPropertyChanged(new PropertyChangedEventArgs("Infomation"));
            }
        }

        /// <summary>
        /// Starts at int.MinValue until a caller assigns a real bound.
        /// </summary>
        private int _Maximum = int.MinValue;
        public int Maximum
        {
            get
            {
                return this._Maximum;
            }
            set
            {
                this._Maximum = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Maximum"));
            }
        }

        private int _Index = int.MinValue;
        public int Index
        {
            get
            {
                return this._Index;
            }
            set
            {
                this._Index = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Index"));
            }
        }

        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscriber the event is null, so this check avoids a NullReferenceException
            // before any binding attaches.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 升级提示的标题
        /// </summary>
        public static string TipTitle = "系统提示";
        public static string UpdateErrorTip = @"升级失败，请重试，或登录网银获取最新版本重新安装。";
         
        /// <summary>
        /// Socket超时时间,单位毫秒
        /// </summary>
        public static int TimeOut 
        {
            get {
                return 100;
            }
        }

        /// <summary>
        /// 最大的下载速度，现在限制下载速度，不能使CPU资源占用太高
        /// </summary>
        public static int MaxSpeed
        {
            get
            {
                return 100000;
            }
        }

        /// <summary>
        /// 临时目录
        /// </summary>
        public static string TempDir
        {
            get
            {
                // Every read builds a folder path from the current second in yyyyMMddHHmmss form,
                // under Temp in the current working directory. Reads in different seconds return
                // different folders, so callers should read it once and keep the result.
                String tempUpdateDir = Path.Combine(Environment.CurrentDirectory, string.Format("Temp\\{0}",DateTime.Now.ToString("yyyyMMddHHmmss")));
                if (!Directory.Exists(tempUpdateDir))
                {
                    Directory.CreateDirectory(tempUpdateDir);
                }
                return tempUpdateDir;
            }
        }

        //仅供删除Temp目录下的上一次升级临时文件使用
        public static string TempRootDir
        {
            get
            {
                // Unlike TempDir, this has no timestamp, so every read returns the same Temp
                // parent folder.
                String tempUpdateDir = Path.Combine(Environment.CurrentDirectory, "Temp");
                if (!Directory.Exists(tempUpdateDir))
                {
                    Directory.CreateDirectory(tempUpdateDir);
                }
                return tempUpdateDir;
            }
        }
        #endregion
        
    }
}
