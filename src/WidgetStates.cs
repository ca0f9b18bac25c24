/*
 * Shows the given accessors in a list view through ListImages and keeps that view in step with
 * their events. Initialize creates one StatesEventInterceptor per accessor, and its link, unlink,
 * resume and suspend callbacks call the matching ListImages group methods on the control's thread.
 * StopIntercept disposes those interceptors.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Migrant.Blocks;

namespace Migrant
{
    /// <summary>
    /// 接收器状态显示界面
    /// </summary>
    public partial class WidgetStates : UserControl
    {
        private readonly ListImages _listImages;

        private readonly List<StatesEventInterceptor> _eventInterceptors = new List<StatesEventInterceptor>();

        public WidgetStates()
        {
            InitializeComponent();

            // list_点菜机 and its image list are created in InitializeComponent, so this line must
            // come after that call.
            _listImages = new ListImages(list_点菜机, 0, 1, 2);
        }

        /// <summary>
        /// BeginInvoke posts each ListImages update to the thread that owns the control. It throws
        /// if the control's handle has not been created yet. The accessors sequence is enumerated
        /// twice, once for Show and once here.
        /// </summary>
        public void Initialize(IEnumerable<IAccessing> accessors)
        {
            _listImages.Show(accessors);

            Action<byte> actionLink = _listImages.OpenGroup;
            Action<byte> actionDeLink = _listImages.CloseGroup;
            Action<byte> actionResume = _listImages.ResumeGroup;
            Action<byte> actionSuspend = _listImages.SuspendGroup;

            foreach (IAccessing accessor in accessors)
            {
                _eventInterceptors.Add(new StatesEventInterceptor(accessor,
                                                                  com => BeginInvoke(actionLink, com),
                                                                  com => BeginInvoke(actionDeLink, com),
                                                                  com => BeginInvoke(actionResume, com),
                                                                  com => BeginInvoke(actionSuspend, com)));
            }
        }

        /// <summary>
        /// Disposes the interceptors but leaves them in the list, so a later Initialize adds new
        /// interceptors alongside the disposed ones.
        /// </summary>
        public void StopIntercept()
        {
            foreach (var eventInterceptor in _eventInterceptors)
            {
                eventInterceptor.Dispose();
            }
        }
    }
}
