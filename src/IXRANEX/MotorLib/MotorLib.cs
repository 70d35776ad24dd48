/*
 * Keeps a named collection of Motor objects, with a list for insertion order and index access and
 * a dictionary keyed by each motor's Name for lookup by model. AddMotor updates both together, so
 * MotorCount always equals the number of distinct names added.
 */
using System;
using System.Collections.Generic;
using System.Linq;


// 电机库中电机

namespace IXRANEX.MotorLib
{
    /// <summary>
    /// 电机库
    /// </summary>
    public class MotorLib
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 显示
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// 电机个数
        /// </summary>
        public int MotorCount
        {
            get { return theMotorList.Count; }
        }

        /// <summary>
        /// 获取所有电机
        /// </summary>
        public Motor[] GetMotorItems()
        {
            // Returns a copy of the list, in insertion order.
            return theMotorList.ToArray();
        }

        /// <summary>
        /// 通过索引获取电机对象
        /// </summary>
        /// <param name="index">0 to MotorCount - 1</param>
        public Motor GetMotor(int index)
        {
            // Indexes outside 0..MotorCount-1 give null.
            if (index >= 0 && index < theMotorList.Count)
            {
                return theMotorList[index];
            }
            return null;
        }

        /// <summary>
        /// 通过型号获取电机对象
        /// </summary>
        public Motor GetMotor(string motorName)
        {
            // The key is the Name the motor had when it was added, so renaming the motor later
            // doesn't move its entry. A null name throws ArgumentNullException from the
            // dictionary.
            if (theMotorDict.ContainsKey(motorName))
            {
                return theMotorDict[motorName];
            }
            return null;
        }

        /// <summary>
        /// 添加电机
        /// </summary>
        /// <param name="motor">电机对象</param>
        public void AddMotor(Motor motor)
        {
            // A motor whose Name is already present is ignored without notice, so the first one
            // stays. A null motor throws NullReferenceException at motor.Name.
            if (!theMotorDict.ContainsKey(motor.Name))
            {
                theMotorList.Add(motor);
                theMotorDict.Add(motor.Name, motor);
            }
        }


        private string name = "";
        private string text = "";
        private string note = "";
        private List<Motor> theMotorList = new List<Motor>();
        private Dictionary<string, Motor> theMotorDict = new Dictionary<string, Motor>();

    }
}
