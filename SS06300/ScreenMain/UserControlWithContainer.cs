/*
 * Gives user controls a shared ContainerSystemAnalysis reference. SetContainerAllControls walks
 * the control tree under a parent depth first and passes the container to each descendant whose
 * type derives from UserControlWithContainer, which stores it in the protected container field.
 * Subclasses can override SetContainerInstance to react when the reference arrives.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalvaVik.SetupSystem.SS00001;
using CalvaVik.SetupSystem.SS00010;
using CalvaVik.SetupSystem.SS00080;
using CalvaVik.SetupSystem.SS00090;

namespace CalvaVik.SetupSystem.SS06300.ScreenMain
{
    public class UserControlWithContainer : UserControl
    {
        protected ContainerSystemAnalysis container;

        public virtual void SetContainerInstance(ContainerSystemAnalysis inst)
        {
            this.container = inst;
        }

        public static void SetContainerAllControls(Control parent, ContainerSystemAnalysis container)
        {
            var taskctrls = GetChlildrenWithContainer(parent);
            foreach (var taskctrl in taskctrls)
            {
                taskctrl.SetContainerInstance(container);
            }
        }

        /// <summary>
        /// IsSubclassOf is strict, so a control whose type is exactly UserControlWithContainer is
        /// not collected. The parent itself is never included, and matched controls are still
        /// searched for nested ones.
        /// </summary>
        private static IEnumerable<UserControlWithContainer> GetChlildrenWithContainer(Control parent)
        {
            var res = new List<UserControlWithContainer>();
            foreach (Control ctrl in parent.Controls)
            {
                if ( ctrl.GetType().IsSubclassOf(typeof(UserControlWithContainer)) )
                {
                    res.Add(ctrl as UserControlWithContainer);
                }
                res.AddRange(GetChlildrenWithContainer(ctrl));
            }
            return res;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlWithContainer
            // 
            this.Name = "UserControlWithContainer";
            this.ResumeLayout(false);

        }
    }
}
