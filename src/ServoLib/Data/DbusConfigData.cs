/*
 * Builds a fixed set of nodes once, in the constructor: one master and maxSlaveCount (15) slaves
 * whose Index equals their list position 0..14. Nothing adds or removes nodes later. GetSlave
 * returns null outside 0..14, and GetSlaves hands out a new array each call holding the same node
 * objects.
 */
using System;
using System.Collections.Generic;

namespace ServoLib.Data
{
    public class DbusConfigData
    {
        public DbusConfigData()
        {
            Initialize();
        }

        private DbusNodeInfo master;
        public int MaxSlaveCount
        {
            get { return maxSlaveCount; }
        }
        private int maxSlaveCount = 15;
        private List<DbusNodeInfo> slaves = new List<DbusNodeInfo>();

        public DbusNodeInfo GetMaster()
        {
            return master;
        }
        public DbusNodeInfo GetSlave(int index)
        {
            if (index < 0 || index >= maxSlaveCount)
                return null;
            return slaves[index];
        }
        public DbusNodeInfo[] GetSlaves()
        {
            return slaves.ToArray();
        }
        private void Initialize()
        {
            master = new DbusNodeInfo();
            DbusNodeInfo node;
            for (int i = 0; i < maxSlaveCount; i++)
            {
                node = new DbusNodeInfo();
                node.Index = i;
                slaves.Add(node);
            }
        }
    }
}
