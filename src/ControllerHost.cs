/*
 * Keeps the list of controllers polled over Modbus. CreateList builds one entry per controller
 * address, numbering channels from 1 in list order. GetVariable then reads each controller through
 * SendCommand_modbus, storing the first returned value as Sensor and treating a second value of 1
 * as FastMode. CreateList has to run before GetVariable does any work, since the list starts out
 * empty.
 */
using System;
using System.Collections.Generic;

namespace DrareTix
{
    public class ControllerVariable
    {
        public int Channel;
        public int Address;
        public int Sensor;
        public bool FastMode;
    }

    public class ControllerHost
    {
        public List<ControllerVariable> VariableList { get; private set; }
        public int Interval = 1000;

        private SendCommand_modbus m_sendCommand;
        public ControllerHost(SendCommand_modbus sendCommand)
        {
            m_sendCommand = sendCommand;
            VariableList = new List<ControllerVariable>();
        }
        public void CreateList(List<int> addressList)
        {
            // Replaces the list, so entries and readings from an earlier call are discarded.
            VariableList = new List<ControllerVariable>();

            // コントローラアドレスリストがnullのとき
            if (addressList == null)
            {
                // Without an address list, a single controller is assumed, with channel 1 and
                // address 1.
                var v = new ControllerVariable();
                v.Channel = 1;
                v.Address = 1;
                VariableList.Add(v);
                return;
            }

            int ch = 1;
            foreach (var address in addressList)
            {
                var v = new ControllerVariable();
                // Channels follow the list order: addresses {3, 7} become channels 1 and 2.
                // Repeated addresses still get separate channels.
                v.Channel = ch++;
                v.Address = address;
                VariableList.Add(v);
            }
        }

        public void GetVariable()
        {
            int[] values;

            foreach (var variable in VariableList)
            {
                if (m_sendCommand.GetHoldingRegisters(variable.Address, 200, 2, out values, false) == false)
                {
                    // The first failed read stops the loop. Controllers earlier in the list keep
                    // their newly read values.
                    throw new Exception("通信エラー");
                }
                // A null result leaves Sensor and FastMode at their previous values.
                if (values != null)
                {
                    variable.Sensor = values[0];
                    variable.FastMode = values[1] == 1;                    
                }
            }

        }
    }
}
