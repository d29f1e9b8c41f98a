/*
 * Keeps rotation settings for each controller and sensor pair. Get returns the ROTATE object
 * already stored for a pair, or creates, stores and returns a new one. Callers therefore always
 * get a non-null object whose changes stay in the list. search scans linearly and uses the first
 * match.
 */
using System.Collections.Generic;
using static DrareTix.UC_Thermography;

namespace DrareTix
{
    public class RotateSetting
    {
        public int ContCh = 1;
        public int SensCh = 1;
        /// <summary>
        /// Get overwrites this default with its own new instance when it adds an entry.
        /// </summary>
        public ROTATE Rotate = new UC_Thermography.ROTATE();
    }

    public class RotateList : List<RotateSetting>
    {
        /// <summary>
        /// 回転設定の検索
        /// </summary>
        /// <param name="contCh">コントローラ番号</param>
        /// <param name="sensCh">センサー番号</param>
        /// <returns></returns>
        private ROTATE search( int contCh, int sensCh )
        {
            foreach(var r in this)
            {
                if(r.ContCh == contCh && r.SensCh == sensCh)
                {
                    return r.Rotate;
                }
            }
            // Null tells Get that no entry exists for the pair.
            return null;
        }

        /// <summary>
        /// 回転設定の取得（無ければ新規生成）
        /// </summary>
        /// <param name="contCh"></param>
        /// <param name="sensCh"></param>
        /// <returns></returns>
        public ROTATE Get(int contCh, int sensCh)
        {
            ROTATE r = search(contCh, sensCh);
            if(r == null)
            {
                var set = new RotateSetting();
                set.ContCh = contCh;
                set.SensCh = sensCh;
                // The same instance is stored and returned, so the caller's later edits are what
                // the list holds.
                set.Rotate = r = new ROTATE();
                Add(set);
            }
            return r;
        }
    }
}
