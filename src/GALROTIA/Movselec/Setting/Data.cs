/*
 * Wraps the condition item array in a public class with a parameterless constructor so
 * XmlSerializer can write and read it as one document.
 */
using System.Xml.Serialization;
using GALROTIA.Movselec.Info;

#pragma warning disable 1635

namespace GALROTIA.Movselec.Setting
{
    /// <summary>
    /// 全体的な各種データを保存しシリアライズするためのクラスです。
    /// </summary>
    public class Data
    {
        private ConditionItemInfo[] conditionItemInfo;

        public Data()
        {

        }

        public ConditionItemInfo[] ConditionItemInfo
        {
            get { return conditionItemInfo; }
            set { conditionItemInfo = value; }
        }
    }
}
