// Host patch for Mono's System.Web, not part of the application's logic; applied once from
// Application_Start with Lib.Harmony. It makes two things behave as ASP.NET on .NET Framework does:
// - Mono hands saved control state back to controls by the order in which they registered for it, so a
//   control loaded dynamically (the forms in a ModalContainer) can get another control's state and fail
//   with an InvalidCastException; here each control's state is kept under its UniqueID.
// - Mono's data-bound controls take an IListSource (the data layer's queries) as a plain enumerable, so a
//   ListView with a DataPager finds no collection; here such a data source is resolved to its list.
// - Mono's ListView keeps its old item container when an empty bind has cleared its layout, so a second
//   bind in the same request puts its rows outside the page; here a new layout looks up its containers anew.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.UI;
using HarmonyLib;

namespace SYVIVO.BL
{
    public static class MonoWebFormsPatch
    {
        const string Key = "SYVIVO.ControlState";
        static readonly FieldInfo Controls = typeof(Page).GetField("requireStateControls", BindingFlags.Instance | BindingFlags.NonPublic);
        static readonly MethodInfo LoadState = typeof(Control).GetMethod("LoadControlState", BindingFlags.Instance | BindingFlags.NonPublic);
        static bool applied;

        public static void Apply()
        {
            lock (Key)
            {
                if (applied) return;
                var harmony = new Harmony(Key);
                harmony.Patch(typeof(Page).GetMethod("SavePageControlState", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public),
                    postfix: new HarmonyMethod(typeof(MonoWebFormsPatch), "Save"));
                harmony.Patch(typeof(Page).GetMethod("LoadPageControlState", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public),
                    prefix: new HarmonyMethod(typeof(MonoWebFormsPatch), "Load"));
                harmony.Patch(typeof(Page).GetMethod("RegisterRequiresControlState"),
                    postfix: new HarmonyMethod(typeof(MonoWebFormsPatch), "Register"));
                harmony.Patch(typeof(System.Web.UI.WebControls.BaseDataBoundControl).GetProperty("DataSource").GetSetMethod(),
                    prefix: new HarmonyMethod(typeof(MonoWebFormsPatch), "SetDataSource"));
                harmony.Patch(typeof(System.Web.UI.WebControls.ListView).GetMethod("CreateLayoutTemplate", BindingFlags.Instance | BindingFlags.NonPublic),
                    prefix: new HarmonyMethod(typeof(MonoWebFormsPatch), "NewLayout"));
                applied = true;
            }
        }

        static void SetDataSource(ref object value)
        {
            var source = value as System.ComponentModel.IListSource;
            if (source != null) value = source.GetList();
        }

        static void NewLayout(ref Control ____nonGroupedItemsContainer, ref Control ____groupedItemsContainer,
            ref int ____nonGroupedItemsContainerFirstItemIndex, ref int ____groupedItemsContainerPlaceholderIndex,
            ref int ____nonGroupedItemsContainerItemCount, ref int ____groupedItemsContainerItemCount)
        {
            ____nonGroupedItemsContainer = ____groupedItemsContainer = null;
            ____nonGroupedItemsContainerFirstItemIndex = ____groupedItemsContainerPlaceholderIndex = -1;
            ____nonGroupedItemsContainerItemCount = ____groupedItemsContainerItemCount = 0;
        }

        static void Save(Page __instance, ref object __result)
        {
            var pair = __result as Pair;
            if (pair == null) return;
            var controls = (List<Control>)Controls.GetValue(__instance);
            var ids = new string[controls.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = controls[i].UniqueID;
            __result = new Triplet(pair.First, pair.Second, ids);
        }

        static bool Load(Page __instance, object data)
        {
            var saved = data as Triplet;
            if (saved == null) return true;
            var states = (object[])saved.First;
            var ids = (string[])saved.Third;
            var byId = new Dictionary<string, object>();
            for (int i = 0; i < ids.Length; i++) byId[ids[i]] = states[i];
            __instance.Items[Key] = byId;
            var controls = (List<Control>)Controls.GetValue(__instance);
            if (controls != null)
                foreach (Control c in controls.ToArray()) LoadFor(__instance, c);
            return false;
        }

        static void Register(Page __instance, Control control)
        {
            LoadFor(__instance, control);
        }

        static void LoadFor(Page page, Control control)
        {
            var byId = page.Items[Key] as Dictionary<string, object>;
            object state;
            if (byId == null || !byId.TryGetValue(control.UniqueID, out state)) return;
            byId.Remove(control.UniqueID);
            if (state != null) LoadState.Invoke(control, new[] { state });
        }
    }
}
