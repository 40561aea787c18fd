/*
 * Exposes the locally stored member for binding. The constructor starts checkMember without
 * awaiting it, so Data is null at first. Data is filled in later through SetProperty, which
 * notifies bindings.
 */
using System;
using Com.QUAVAREL.QUARONIA.WinAPP.Common;
using Com.QUAVAREL.QUARONIA.WinAPP.Models.Repositories;
using Newtonsoft.Json;
using System.Reflection;
using Com.QUAVAREL.QUARONIA.Modal;
using System.Runtime.CompilerServices;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models.ViewModels
{
    public class MemberProfileViewModel : BindableBase
    {
        private Member data;
        private MemberRepository memRepo;

        public Member Data
        {
            get { return data; }
            set { SetProperty(ref data, value); }
        }

        public MemberProfileViewModel()
        {
            memRepo = new MemberRepository();
            checkMember();
            
        }

        /// <summary>
        /// On a failed check, Data stays null.
        /// </summary>
        private async void checkMember()
        {
            var response = await memRepo.CheckHasMemberAsync(MemberCheckOptions.Local);
            if (response.IsSuccess)
            {
                this.Data = response.Data;
            }
        }

        /// <summary>
        /// Copies each non-null public property value of the source onto this instance; the
        /// PropertyInfo comes from the source's type, so the source must be this type or a base of
        /// it.
        /// </summary>
        private void initInhertedProperties(object baseClassInstance)
        {
            foreach (PropertyInfo prop in baseClassInstance.GetType().GetProperties())
            {
                object newValue = prop.GetValue(baseClassInstance, null);
                if (newValue != null)
                {
                    prop.SetValue(this, newValue, null);
                }
            }
        }
    }
}
