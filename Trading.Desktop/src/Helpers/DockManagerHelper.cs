/*
 * Opens controls in floating DevExpress dock panels and can turn those panels into independent
 * top-level windows. ShowFloatControl creates the panel, centres it on the primary screen and tags
 * it with a DetachFloatTag that records whether it may be detached and whether it may dock.
 * Handlers added to the DockManager filter on their own panel and read that tag. When detaching or
 * docking is restricted, the ClosedPanel handler removes these handlers once the panel closes.
 * DockingUserControl lets a hosted control supply its window's accept and cancel buttons and close
 * its own panel.
 */
using DevExpress.XtraBars.Docking;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Trading.Desktop.Helpers
{
    public class DockingUserControl : UserControl
    {
        public virtual Button AcceptButton { get; set; }
        public virtual Button CancelButton { get; set; }

        /// <summary>
        /// The control sits in the container of a floating dock panel; closing the panel removes it.
        /// </summary>
        protected void ClosePanel()
        {
            if (this.Parent?.Parent is DockPanel pnl)
            {
                pnl.Close();
                pnl.Dispose();
            }
        }
    }

    public static class DockManagerHelper
    {
        private class DetachFloatTag
        {
            public bool IsDetachable;
            public bool IsDockable;
        }

        /// <summary>
        /// Turns a floating panel's float form into an independent window. Clearing Owner releases
        /// it from its owner form's z-order and minimising, showing it in the taskbar makes it
        /// visible there, and the panel caption is copied as its title. Panels tagged as not
        /// detachable, docked panels and forms with no owner are left as they are, while untagged
        /// panels are detached.
        /// </summary>
        private static void TryDetachFloatForm(DockPanel panel)
        {
            if (panel.Tag is DetachFloatTag tag && !tag.IsDetachable)
                return;
            if (panel.Dock != DockingStyle.Float)
                return;
            var floatForm = panel.FloatForm;
            if (floatForm == null)
                return;
            if (floatForm.Owner == null)
                return;
            floatForm.Text = panel.Text;
            floatForm.Owner = null;
            floatForm.ShowInTaskbar = true;
        }

        public static void ShowFloatControl(
            this DockManager dockManager, Control control,
            string title, int width = 712, int height = 370,
            bool detached = false,
            bool dockable = true,
            Action<DockPanel> floating = null
            )
        {
            var panel = dockManager.AddPanel(DockingStyle.Float);
            // A new Guid is assigned on each call, so showing the same control twice creates two
            // distinct panels even though Name would repeat.
            panel.ID = Guid.NewGuid();
            panel.Name = "panel_" + control.Name;
            panel.Text = title ?? string.Empty;

            // устанавливаем размеры панели
            panel.Size = new Size(width, height);
            panel.OriginalSize = new Size(width, height);

            // устанавливаем размеры и координаты плавающей панели
            panel.Location = new Point(0, 0);
            panel.FloatSize = new Size(width, height);

            // позиционируем плавающую панель в центр экрана
            panel.FloatLocation = new Point(
                (Screen.PrimaryScreen.Bounds.Width - panel.Width) / 2,
                (Screen.PrimaryScreen.Bounds.Height - panel.Height) / 2);

            // метка для определения поведения
            panel.Tag = new DetachFloatTag { IsDetachable = detached, IsDockable = dockable };

            // The caller's hook sees the configured panel before the control is added to it.
            floating?.Invoke(panel);

            panel.ControlContainer.Controls.Add(control);
            if (control is DockingUserControl dockingControl)
            {
                if (dockingControl.AcceptButton != null || dockingControl.CancelButton != null)
                {
                    // если для элемента нужно установить кнопки ввода, задаем их для формы
                    var form = panel.FindForm();
                    form.AcceptButton = dockingControl.AcceptButton;
                    form.CancelButton = dockingControl.CancelButton;
                }
            }

            // These local functions capture this call's panel, and each one ignores events raised
            // for other panels of the same manager.
            void EndDocking(object sender, EndDockingEventArgs e)
            {
                if (e.Panel != panel)
                    return;
                // выполняем отсоединение панели каждый раз, когда разместили ее как плавающую
                TryDetachFloatForm(e.Panel);
            }

            void Dock(object sender, DockingEventArgs e)
            {
                if (e.Panel != panel)
                    return;
                if (!(e.Panel.Tag is DetachFloatTag tag) || tag.IsDockable)
                    return;
                // панель без возможности прикрепления нельзя прикреплять, поэтому отменяем событие
                e.Cancel = true;
            }

            void ClosedPanel(object sender, DockPanelEventArgs e)
            {
                if (e.Panel != panel)
                    return;
                var manager = (DockManager)sender;
                // Each delegate refers to this call's closure, so -= removes exactly the handlers
                // this call added and leaves the handlers of other panels in place.
                manager.Docking -= Dock;
                manager.EndDocking -= EndDocking;
                manager.ClosedPanel -= ClosedPanel;
            }

            bool needsClosingSubscription = false;
            if (detached)
            {
                // Detaches the panel at once, and again every time the user drags it back to
                // floating.
                TryDetachFloatForm(panel);
                dockManager.EndDocking += EndDocking;
                needsClosingSubscription = true;
            }

            if (!dockable)
            {
                dockManager.Docking += Dock;
                needsClosingSubscription = true;
            }
            if (needsClosingSubscription)
            {
                dockManager.ClosedPanel += ClosedPanel;
            }
        }

        /// <summary>
        /// Applies detaching to every panel of the manager when docking ends, subject to each
        /// panel's tag. The local function captures nothing, so -= followed by += keeps a single
        /// registration across repeated calls.
        /// </summary>
        public static void RegisterDetachedFloating(this DockManager dockManager)
        {
            void EndDocking(object sender, EndDockingEventArgs e)
                => TryDetachFloatForm(e.Panel);
            dockManager.EndDocking -= EndDocking;
            dockManager.EndDocking += EndDocking;
        }
    }
}
