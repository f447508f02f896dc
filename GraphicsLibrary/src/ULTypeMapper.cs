/*
 * Maps each ULType value to a concrete user-line class and builds new instances of it on request.
 * The table is filled once in the constructor, and a shared instance is created on first access
 * through Instance or getInstance and then reused; UserLine.FromXmlNode goes through it when
 * rebuilding lines from XML.
 */
using System;
using System.Collections.Generic;

namespace GraphicsLibrary
{
    public class ULTypeMapper
    {
        private IDictionary<ULType, Type> ulMapper = new Dictionary<ULType, Type>();

        private static ULTypeMapper _instance;

        public ULTypeMapper()
        {
            Init();
        }

        void Init()
        {
            ulMapper.Add(ULType.XianDuan, typeof(UserLine_XianDuan));
            ulMapper.Add(ULType.SheXian, typeof(UserLine_SheXian));
            ulMapper.Add(ULType.ZhiXian, typeof(UserLine_ZhiXian));
            ulMapper.Add(ULType.PinXingZhiXian, typeof(UserLine_PingXingXian));
            ulMapper.Add(ULType.JuXinKuang, typeof(UserLine_JuXing));
            ulMapper.Add(ULType.GoldenLines, typeof(UserLine_GoldLine));
            ulMapper.Add(ULType.Fibonacci, typeof(UserLine_Fibonacci));
            ulMapper.Add(ULType.Percent, typeof(UserLine_Percent));
        }
        

        public static ULTypeMapper Instance
        {
            get { return getInstance(); }
        }

        public static ULTypeMapper getInstance()
        {
            if (_instance == null)
            {
                _instance = new ULTypeMapper();
            }
            return _instance;
        }

        public IUserLine GetUserLine(ULType type)
        {
            // Indexing throws KeyNotFoundException for a ULType absent from the table, and the
            // mapped class needs a public parameterless constructor and must implement IUserLine
            // for the cast to succeed.
            IUserLine ul = (IUserLine)Activator.CreateInstance(ulMapper[type]);
            ul.ULType = type;
            return ul;
        }

        
    }
}
