/*
 * A disposable class whose instance methods each name one operation on layers, layer filters or
 * per-viewport layer settings. Many operations come in two overloads: one for a single layer name
 * and one for an ArrayList of names. Class-wide values and hooks are static members, shared by
 * every instance rather than kept per object. These include the counts, QueueSend and QueueClear,
 * IsBlockingCommand with its command name, and CommandWillStart with its control id. Disposal
 * follows the standard pattern but releases nothing at this level; subclasses add cleanup by
 * overriding Dispose(bool).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.DatabaseServices;

namespace Solvania.Renvevel.Internal
{
    public class CommandPiper : IDisposable
    {
        public CommandPiper() { 
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    
        public CommandPiper(int layerMgrCtrlId, bool bInRibbon) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
    
        /// <summary>
        /// Members take the default values 0 through 3 in declaration order (kVPNone = 0,
        /// kVPCurrent = 1, kVPAll = 2, kVPAllButCurrent = 3). Any stored or compared numeric value
        /// depends on this order, and inserting a member shifts every later value. The enum is
        /// nested, so outside code writes CommandPiper.VPType.kVPAll.
        /// </summary>
        public enum VPType {
            kVPNone,
            kVPCurrent,
            kVPAll,
            kVPAllButCurrent
        }

        public void Send() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerClose() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerCurrent(string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerNew(string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerTemplate(string protoName, string layerName, bool showUsed, bool freezeInAllVPs) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// With both an ArrayList and a string overload, a bare null such as LayerDelete(null) does
        /// not compile, because neither overload is more specific; callers must write (string)null
        /// or (ArrayList)null. ArrayList elements are typed object, so the compiler does not check
        /// that the list holds only strings.
        /// </summary>
        public void LayerDelete(ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerDelete(string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Both parameters are strings, so swapping them still compiles. The value comes first and
        /// the layer name second, the same order as the setters that follow, such as LayerOn and
        /// LayerColor. LayerFilterRename uses the same order.
        /// </summary>
        public void LayerRename(string value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerOn(bool value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerOn(bool value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerOffCurrent(string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Unlike the other setters, the frozen-state overloads take an ObjectIdCollection or an
        /// ObjectId alongside the names, so the caller supplies both.
        /// </summary>
        public void LayerFrozen(bool value, ArrayList layerNames, ObjectIdCollection layerIds) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFrozen(bool value, string layerName, ObjectId layerId) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerLocked(bool value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerLocked(bool value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Among the instance methods, only the LayerColor and VplayerColor overloads return bool;
        /// every other instance method returns void.
        /// </summary>
        public bool LayerColor(Color value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public bool LayerColor(Color value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerLinetype(string value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerLinetype(string value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerLineWeight(LineWeight value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerLineWeight(LineWeight value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerTransparency(string value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerTransparency(string value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerPlotStyle(string value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerPlotStyle(string value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerPlot(bool value, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerPlot(bool value, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerDescription(string value, bool existingValueEmpty, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerDescription(string value, bool existingValueEmpty, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerReconcile(ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerReconcile(string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterRename(string value, string filterName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterSet(string filterName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Three string parameters mean a misordered call still compiles. The parent name comes
        /// last here and in LayerFilterNewGroup, but second in LayerFilterEditGroupReplace.
        /// </summary>
        public void LayerFilterNewProperty(string filterName, string filterExpression, string parentName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterEditPropertyDef(string filterName, string filterExpression) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterEditPropertyConvert(string filterName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterNewGroup(string filterName, string parentName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The add flag selects the edit inside one method instead of using separate methods.
        /// LayerFilterEditGroupReplace and LayerFilterDelete exist only in the ArrayList form, so a
        /// single name must be wrapped in a one-element ArrayList.
        /// </summary>
        public void LayerFilterEditGroup(bool add, string filterName, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterEditGroup(bool add, string filterName, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterEditGroupReplace(string filterName, string parentName, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void LayerFilterDelete(ArrayList filtersNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Only the VplayerFrozen overloads take the scope as a VPType with four choices. Every
        /// other Vplayer operation takes a two-way bool all instead.
        /// </summary>
        public void VplayerFrozen(bool value, VPType flag, ArrayList layerNames, ObjectIdCollection layerIds) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerFrozen(bool value, VPType flag, string layerName, ObjectId layerId) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public bool VplayerColor(Color value, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public bool VplayerColor(Color value, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerLinetype(string value, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerLinetype(string value, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerLineWeight(LineWeight value, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerLineWeight(LineWeight value, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerTransparency(string value, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerTransparency(string value, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerPlotStyle(string value, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerPlotStyle(string value, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerViewportVisibilityDefault(bool bFrozen, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerViewportVisibilityDefault(bool bFrozen, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerReset(bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerReset(bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The property is named by a string, so a misspelt name is not caught at compile time.
        /// </summary>
        public void VplayerRemoveOverrides(string theProperty, bool all, ArrayList layerNames) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public void VplayerRemoveOverrides(string theProperty, bool all, string layerName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// Static properties belong to the class, so each holds one value shared by every
        /// CommandPiper instance. BlockingCommands and LayerCount have setters, while QueueCount is
        /// read-only.
        /// </summary>
        public static int BlockingCommands {
            get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
        }

        public static int QueueCount {
            get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
        }

        public static int LayerCount {
            get { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
            set { throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet); }
        }

        public static bool IsBlockingCommand(string cmdName) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static int GetRegenLayers(ObjectIdCollection layerIds) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }
        
        public static bool OnCommandEnded() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// These static methods act without any instance. The control id here has the same name and
        /// type as the one the second constructor takes.
        /// </summary>
        public static bool CommandWillStart(int layerMgrCtrlId) {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void CommandsSentButNotStartedClear() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void QueueSend() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static void QueueClear() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        public static bool SkipUpdate() {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet);
        }

        /// <summary>
        /// The body is empty because CommandPiper declares no fields to release; an overriding
        /// class puts its cleanup here.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }

        /// <summary>
        /// Dispose(true) runs before GC.SuppressFinalize, so finalization is cancelled only after
        /// cleanup returns without throwing. CommandPiper declares no finalizer, so the suppression
        /// matters only to a subclass that declares one.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
