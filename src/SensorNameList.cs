/*
 * Holds display names keyed by controller channel and sensor channel. One constructor copies them
 * from a list of SensorVariable, and GetName looks them up.
 */
using System;
using System.Collections.Generic;

namespace DrareTix
{
    [Serializable()]
    public class SensorName
    {
        public int Cont { get; set; }
        public int Sens { get; set; }
        public string Name { get; set; }
    }

    [Serializable()]
    public class SensorNameList : List<SensorName>
    {
        public SensorNameList()
        {
        }

        public SensorNameList(List<SensorVariable> variableList)
        {
            // Entries are copied in list order. Duplicate pairs are kept, but GetName only ever
            // finds the first one.
            foreach (var v in variableList)
            {
                var name = new SensorName();
                name.Cont = v.Controller.Channel;
                name.Sens = v.Channel;
                name.Name = v.Name;
                this.Add(name);
            }
        }
        public string GetName(int cont, int sens)
        {
            foreach (var v in this)
            {
                if (v.Cont == cont && v.Sens == sens)
                {
                    return v.Name;
                }
            }

            // Null when no entry matches both channels.
            return null;
        }
    }
}
