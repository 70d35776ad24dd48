/*
 * Keeps a name-keyed registry of forms inside MainForm, so each form Name maps to at most one Form
 * instance. RegisterForm adds a form and subscribes to its FormClosed event. The handler then
 * drops the entry, so GetForm and IsRegistered see a form only until it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServoLib.UI
{
    public partial class MainForm : Form
    {

#region 定义单例窗体管理类

        /// <summary>
        /// 自动管理程序中使用的唯一窗体(“单例窗体”)。
        /// 使用方法：
        ///     构建=》RegisterForm方法，将唯一窗体对象（核对名称后）注册到管理器中;
        ///     删除=》当窗体关闭之后自动从管理器中移除对象;
        ///     访问=》通过已知的窗体名称，检索产品中的唯一窗体;
        ///            
        ///     查询=》当前管理窗体的数量和名称;
        /// </summary>
        private class SingletonFormManager
        {
            /// <summary>
            /// Maps form Name to the registered instance; entries leave only through the FormClosed
            /// handler.
            /// </summary>
            private Dictionary<string, Form> formList = new Dictionary<string, Form>();

            /// <summary>
            /// 获取当前管理窗体的数量
            /// </summary>
            public int FormsCount
            {
                get { return formList.Count; }
            }

            /// <summary>
            /// 获取当前管理中的窗体名称
            /// </summary>
            public string[] GetFormNames()
            {
                string[] sArray = new string[formList.Count];
                // CopyTo fills the pre-sized array from index 0 in the dictionary's key order; an
                // empty manager yields a zero-length array.
                formList.Keys.CopyTo(sArray,0);
                return sArray;              
            }

            /// <summary>
            /// 检测指定的窗体名称是否已经注册到管理器中
            /// </summary>
            public bool IsRegistered(string formName)
            {
                return formList.ContainsKey(formName);
            }

            /// <summary>
            /// 根据指定的窗体名称返回管理器中目标窗体对象
            /// </summary>
            public Form GetForm(string formName)
            {
                // Unknown names return null instead of letting the indexer throw
                // KeyNotFoundException.
                if (!formList.ContainsKey(formName))
                {
                    return null;
                }
                return formList[formName];
            }

            /// <summary>
            /// 检测当前窗体是否属于唯一并添加到管理器中
            /// </summary>
            public void RegisterForm(Form form)
            {
                if (null == form)
                { return; }

                // A second form whose Name is already registered is ignored: the first instance
                // stays and the new one gets no close handler.
                if (formList.ContainsKey(form.Name)) 
                { return; }

                // The close handler is attached once per registered form, so closing that form
                // later removes its entry.
                form.FormClosed += new FormClosedEventHandler(form_FormClosed);                
                formList.Add(form.Name, form);
            }

            /// <summary>
            /// Removal keys on the closed form's current Name.
            /// </summary>
            private void form_FormClosed(object sender, FormClosedEventArgs e)
            {   
                Form f =  sender as Form;
                if(null == f)
                { return; }

                // If the name is no longer present, nothing is removed.
                if(formList.ContainsKey(f.Name))
                {
                    formList.Remove(f.Name);
                }
            }
        }

#endregion        
//--------------------------------------------------------
#region 委托


        //格式化异步任务的委托
        private delegate void AsyncMethod(DeviceComm.Drive.DrvCommWorkerEventArgs e);

#endregion
    }
}
