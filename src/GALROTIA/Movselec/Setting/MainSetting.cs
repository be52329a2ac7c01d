/*
 * Holds the application's user settings as plain read-write properties over private fields, and
 * the constructor supplies the defaults. Setters assign values as given, so out-of-range or null
 * values pass through unchanged. Fields the constructor leaves unset keep their type defaults:
 * null strings, false for Fullscreen and an empty point for Location.
 */
using System;
using System.Drawing;

using GALROTIA.Movselec.Info;
#pragma warning disable 1635

namespace GALROTIA.Movselec.Setting
{
    public class MainSetting
    {
        private Point location;
        private string selectFullPath;
        private string mpchcDfPath;
        private int screenNo;
        private bool fullScreen;
        private string extendedMovExtension;
        private string appVersion;
        private int mvLimitCount;
        private string mvBaseMovDirectory;
        private string mvBaseCopyDirectory;
        private string selectDatabase;
        private int playCountUpMinutes;
        private int selectFilteringIndex;
        private string titleFormat;
        private int mvListMode;

        /// <summary>
        /// Some defaults go straight to fields and others through properties, but both paths only
        /// assign, so the result is the same.
        /// </summary>
        public MainSetting()
        {
            screenNo = 0;                  //モニタ番号は0.
            extendedMovExtension = ".mk3d";//拡張子は.mk3d.
            SelectDatabase = "";
            LimitCount = 10;
            PlayCountUpMinutes = 10;
            // The %TITLE% and %ARTIST% tokens are kept literally, and this class does no
            // substitution itself.
            FormatTitle = "%TITLE% 【%ARTIST%】";
            SelectFilteringIndex = 0;
            MovListMode = 0;
        }

        /// <summary>
        /// Null until assigned, because the constructor gives it no value.
        /// </summary>
        public string Version
        {
            get { return appVersion; }
            set { appVersion = value; }
        }

        /// <summary>
        /// Defaults to 10, and the setter also accepts zero or negative values.
        /// </summary>
        public int LimitCount
        {
            get { return mvLimitCount; }
            set { mvLimitCount = value; }
        }

        /// <summary>
        /// Both base directories start null and are never checked for existence here.
        /// </summary>
        public string MoveBaseDirectory
        {
            get { return mvBaseMovDirectory; }
            set { mvBaseMovDirectory = value; }
        }

        public string CopyBaseDirectory
        {
            get { return mvBaseCopyDirectory; }
            set { mvBaseCopyDirectory = value; }
        }

        public string SelectDatabase
        {
            get { return selectDatabase; }
            set { selectDatabase = value; }
        }

        public int PlayCountUpMinutes
        {
            get { return playCountUpMinutes; }
            set { playCountUpMinutes = value; }
        }

        /// <summary>
        /// Stored as a bare index with default 0, with no range check against any list.
        /// </summary>
        public int SelectFilteringIndex
        {
            get { return selectFilteringIndex; }
            set { selectFilteringIndex = value; }
        }

        public string FormatTitle
        {
            get { return titleFormat; }
            set { titleFormat = value; }
        }

        public int MovListMode
        {
            get { return mvListMode;}
            set{mvListMode=value;}
        }

        /// <summary>
        /// mpc-hcの拡張子を取得、設定します。
        /// </summary>
        public string Extension
        {
            // Starts as ".mk3d" with its leading dot, and the setter neither adds nor checks one.
            get { return extendedMovExtension; }
            set { extendedMovExtension = value; }
        }

        /// <summary>
        /// フルスクリーンで動画を起動するならtrue、それ以外はfalseを取得、設定します。
        /// </summary>
        public bool Fullscreen
        {
            get { return fullScreen; }
            set { fullScreen = value; }
        }

        /// <summary>
        /// 動画を表示のに使用させるモニタ番号を取得、設定します。
        /// </summary>
        public int ScreenNo
        {
            // Defaults to 0 and is not checked against the number of attached monitors.
            get { return screenNo; }
            set { screenNo = value; }
        }

        /// <summary>
        /// mpc-hcのパスを取得、設定します。
        /// </summary>
        public string MpchcPath
        {
            get { return mpchcDfPath; }
            set { mpchcDfPath = value; }
        }

        /// <summary>
        /// 選ばれた動画のパスを取得、設定します。
        /// </summary>
        public string SelectFullPath
        {
            get { return selectFullPath; }
            set { selectFullPath = value; }
        }

        /// <summary>
        /// Point is a struct, so the getter returns a copy, and changing a location means assigning
        /// a whole new Point.
        /// </summary>
        public Point Location
        {
            // 保存する座標を取得、設定します。
            get { return location; }
            set { location = value; }
        }
    }
}
