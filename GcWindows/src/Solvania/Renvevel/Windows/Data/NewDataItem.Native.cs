using System;
using Solvania.Renvevel.DatabaseServices;
using Solvania.Renvevel.Internal;

namespace Solvania.Renvevel.Windows.Data
{
    internal unsafe partial class NewDataItem
    {
        protected NewDataItem() : base((GcDiDynamicObject*)0)
        {
            mpReactor = (GcDiObjectReactor*)0;
        }

        /// <summary>
        /// The item's name: the one it was made with, or the last one the host reported.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return mDataItemName;
            }
        }

        /// <summary>
        /// The id of the database object behind the native item; null for an item with none.
        /// </summary>
        public virtual ObjectId ObjectId
        {
            get
            {
                GcDiDynamicObject* item = GetDataItem();
                if (item == null)
                    return ObjectId.Null;
                ObjectId id = new ObjectId(Module1.GetDynamicObjectId(item));
                GC.KeepAlive(this);
                return id;
            }
        }

        /// <summary>
        /// True while the item is held by no collection.
        /// </summary>
        internal bool LooseItem { get; set; } = true;

        /// <summary>
        /// Opens the item's object in the given mode; the transaction closes it on Commit and
        /// cancels the changes when it is disposed without a commit.
        /// </summary>
        public virtual IDataItemTransaction StartTransaction(OpenMode mode)
        {
            DBObject dbObject = Utils.OpenDbObject(this.ObjectId, mode, false);
            GC.KeepAlive(this);
            return dbObject == null ? null : new DataItemTransaction(dbObject, this.Wrapper);
        }

        internal GcDiDynamicObject* GetDataItem()
        {
            return (GcDiDynamicObject*)this.mpRxObject;
        }

        /// <summary>
        /// Destructor body: detaches the object reactor from the native item.
        /// </summary>
        private void RemoveObjectReactor()
        {
            if (this.mpReactor != null)
            {
                Module1.RemoveObjectReactor(GetDataItem(), this.mpReactor);
                this.mpReactor = null;
            }
        }
    }
}
