using System;
using System.Collections;
using System.Data;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
    /// <summary>
    /// <para>Represents a record in the ContinuousScan table.</para>
	///
	/// <para>Objects of this class can be constructed directly into memory for
	/// New objects, or through the use of a Context object.</para>
	///
    /// </summary>
	[ChildType(typeof(ContinuousScansInExpressionImpl))]
    internal class ContinuousScanImpl : DBEntity, IContinuousScan {
        #region DataMembers
        private Guid _id;
        private string _name;
        private string _ruleType;
        private string _ruleName;
        private string _checksum;
        private bool _checksumIsNull;
        private DateTime _fileScanEffectiveDate;
        private bool _fileScanEffectiveDateIsNull;
        private string _registryType;
        private bool _registryTypeIsNull;
        private string _registryEntryName;
        private bool _registryEntryNameIsNull;
        private string _registryEntryValue;
        private bool _registryEntryValueIsNull;
        private byte[] _timestamp;

        // collection and primary key references

        private Object _continuousScanPrimaryKey;
		private ContinuousScansInExpressionCollection _continuousScansInExpressions;
		private ContinuousScansInExpressionCollection _newContinuousScansInExpressions;
        #endregion

        #region Constructor methods

		// This method is used by Context to construct from the database.
        public static new ContinuousScanImpl Create(Context context, IDataReader reader) {
            ContinuousScanImpl obj = new ContinuousScanImpl(context, reader);

            // Without a context nothing is tracked and the new object is returned as it is.
            if (context == null) {
                // internal testing
                return obj;
            }
            ContinuousScanImpl theObj = (ContinuousScanImpl)context.ReplaceIfNeeded(obj);
            // When the context cannot track the object, the untracked one is returned instead of
            // null.
            if (theObj == null) {
                // this happens when we are unable to add to context, it can happen for instance
                // when the object contains no data.
                return obj;
            }
            // theObj may now be == to obj (not created an addditional object)
            return theObj;
        }

        /// <summary>
        /// Column order is fixed: 0 ID, 1 Name, 2 RuleType, 3 RuleName, 4–8 nullable fields, 9
        /// timestamp. The reads go in ascending order for SequentialAccess.
        /// </summary>
        private ContinuousScanImpl(Context context, IDataReader reader) {
            Context = context;
            // Columns 0–3 are cast without a null check, so a NULL in any of them throws
            // InvalidCastException.
            _id = (Guid)reader[0];
            _name = (string)reader[1];
            _ruleType = (string)reader[2];
            _ruleName = (string)reader[3];
            if (reader.IsDBNull(4)) {
                _checksumIsNull = true;
            } else {
                _checksum = (string)reader[4];
                _checksumIsNull = false;
            }
            if (reader.IsDBNull(5)) {
                _fileScanEffectiveDateIsNull = true;
            } else {
                _fileScanEffectiveDate = (DateTime)reader[5];
                _fileScanEffectiveDateIsNull = false;
            }
            if (reader.IsDBNull(6)) {
                _registryTypeIsNull = true;
            } else {
                _registryType = (string)reader[6];
                _registryTypeIsNull = false;
            }
            if (reader.IsDBNull(7)) {
                _registryEntryNameIsNull = true;
            } else {
                _registryEntryName = (string)reader[7];
                _registryEntryNameIsNull = false;
            }
            if (reader.IsDBNull(8)) {
                _registryEntryValueIsNull = true;
            } else {
                _registryEntryValue = (string)reader[8];
                _registryEntryValueIsNull = false;
            }
            _timestamp = (byte[])reader[9];
        }
		/// <summary>
		/// Constructs a ContinuousScan object for insertion next time <see cref="Context.Save"/> is called.
		/// </summary>
		// This is the constructor that takes the required arguments, by default, 
		// all nullable fields are left null unless they are required.
        internal ContinuousScanImpl(Guid ID, string Name, string RuleType, string RuleName) {
            _id = ID;
            _name = Name;
            _ruleType = RuleType;
            _ruleName = RuleName;
            _checksumIsNull = true;
            _fileScanEffectiveDateIsNull = true;
            _registryTypeIsNull = true;
            _registryEntryNameIsNull = true;
            _registryEntryValueIsNull = true;
            // SetNew before SetDirty: the object has to be known as new so that Save inserts it
            // and does not update it.
            SetNew();
            SetDirty();
        }
        #endregion

        #region Data Access methods

        #region ID Property
		/// <summary>
		/// Gets or sets the value of ID property.
		/// </summary>
		public Guid ID {
            // Changing the ID does not reset the cached primary key object, which keeps the old
            // ID.
            get { return _id; }
            set {
                _id = value;
                SetDirty();
            }
        }

        #endregion
        #region Name Property
		/// <summary>
		/// Gets or sets the value of Name property.
		/// </summary>
		public string Name {
            get { return _name; }
            set {
                // Name, RuleType and RuleName map to non-nullable columns; null is rejected so
                // that Save cannot fail on it later.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                _name = value;
                SetDirty();
            }
        }

        #endregion
        #region RuleType Property
		/// <summary>
		/// Gets or sets the value of RuleType property.
		/// </summary>
		public string RuleType {
            get { return _ruleType; }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                _ruleType = value;
                SetDirty();
            }
        }

        #endregion
        #region RuleName Property
		/// <summary>
		/// Gets or sets the value of RuleName property.
		/// </summary>
		public string RuleName {
            get { return _ruleName; }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                _ruleName = value;
                SetDirty();
            }
        }

        #endregion
        #region Checksum Property
		/// <summary>
		/// Gets or sets the value of Checksum property.
		/// </summary>
		public string Checksum {
            get { return _checksum; }
            // Setting a value always clears the null flag, even when the value given is null.
            set {
                _checksum = value;
                _checksumIsNull = false;
                SetDirty();
            }
        }

		/// <summary>
		/// Gets or sets if the Checksum property is null or not.  Setting the IsNull value to false throws ArgumentException.
		/// </summary>
        public bool ChecksumIsNull {
            get { return _checksumIsNull; }
            set {
                // Only true is accepted, so this can clear the field to NULL but never un-null it;
                // only the Checksum setter does that. The field's value is kept, and ToString
                // shows "(null)" for it.
                if (!value) {
                    throw new ArgumentException("Can't set IsNull to false");
                }
                _checksumIsNull = value; SetDirty();
            }
        }

        #endregion
        #region FileScanEffectiveDate Property
		/// <summary>
		/// Gets or sets the value of FileScanEffectiveDate property.
		/// </summary>
		public DateTime FileScanEffectiveDate {
            get { return _fileScanEffectiveDate; }
            set {
                _fileScanEffectiveDate = value;
                _fileScanEffectiveDateIsNull = false;
                SetDirty();
            }
        }

		/// <summary>
		/// Gets or sets if the FileScanEffectiveDate property is null or not.  Setting the IsNull value to false throws ArgumentException.
		/// </summary>
        public bool FileScanEffectiveDateIsNull {
            get { return _fileScanEffectiveDateIsNull; }
            set {
                if (!value) {
                    throw new ArgumentException("Can't set IsNull to false");
                }
                _fileScanEffectiveDateIsNull = value; SetDirty();
            }
        }

        #endregion
        #region RegistryType Property
		/// <summary>
		/// Gets or sets the value of RegistryType property.
		/// </summary>
		public string RegistryType {
            get { return _registryType; }
            set {
                _registryType = value;
                _registryTypeIsNull = false;
                SetDirty();
            }
        }

		/// <summary>
		/// Gets or sets if the RegistryType property is null or not.  Setting the IsNull value to false throws ArgumentException.
		/// </summary>
        public bool RegistryTypeIsNull {
            get { return _registryTypeIsNull; }
            set {
                if (!value) {
                    throw new ArgumentException("Can't set IsNull to false");
                }
                _registryTypeIsNull = value; SetDirty();
            }
        }

        #endregion
        #region RegistryEntryName Property
		/// <summary>
		/// Gets or sets the value of RegistryEntryName property.
		/// </summary>
		public string RegistryEntryName {
            get { return _registryEntryName; }
            set {
                _registryEntryName = value;
                _registryEntryNameIsNull = false;
                SetDirty();
            }
        }

		/// <summary>
		/// Gets or sets if the RegistryEntryName property is null or not.  Setting the IsNull value to false throws ArgumentException.
		/// </summary>
        public bool RegistryEntryNameIsNull {
            get { return _registryEntryNameIsNull; }
            set {
                if (!value) {
                    throw new ArgumentException("Can't set IsNull to false");
                }
                _registryEntryNameIsNull = value; SetDirty();
            }
        }

        #endregion
        #region RegistryEntryValue Property
		/// <summary>
		/// Gets or sets the value of RegistryEntryValue property.
		/// </summary>
		public string RegistryEntryValue {
            get { return _registryEntryValue; }
            set {
                _registryEntryValue = value;
                _registryEntryValueIsNull = false;
                SetDirty();
            }
        }

		/// <summary>
		/// Gets or sets if the RegistryEntryValue property is null or not.  Setting the IsNull value to false throws ArgumentException.
		/// </summary>
        public bool RegistryEntryValueIsNull {
            get { return _registryEntryValueIsNull; }
            set {
                if (!value) {
                    throw new ArgumentException("Can't set IsNull to false");
                }
                _registryEntryValueIsNull = value; SetDirty();
            }
        }

        #endregion
        #region Timestamp Property

		/// <summary>
		/// The property is the database's time stamp indicator, it is written automatically, 
		/// it is only after <see cref="Context.Save"/> that this value will be valid. (is null
		/// if never saved). 
		/// </summary>
		public byte[] Timestamp {
            get { return _timestamp; }
        }
        #endregion
		#endregion
		
        #region Relationship DataMembers

		// used to get the child collections of this object.
        protected override ICollection[] GetChildCollections(bool memoryOnly) {
            // memoryOnly returns the collection field as it is, which can be null, and does not
            // query the database.
            if (memoryOnly) {
                ICollection[] res = {
										_continuousScansInExpressions
										
                                    };
                return res;
            }
            // Reading the property can run a database query and merges pending children into the
            // collection.
            ICollection[] dbres = {
                                      ContinuousScansInExpressions,
                                      
                                  };
            return dbres;
        }

		// used to get the parents of this object
        protected override DBEntity[] GetParents(bool memoryOnly) {
            if (memoryOnly) {
                return new DBEntity[] { };
            }
            return new DBEntity[] { };
        }

        /// <summary>
        /// Built lazily from the current ID and then cached; compare keys only after the ID is
        /// final.
        /// </summary>
        public override Object PrimaryKey {
            get {
			    if (_continuousScanPrimaryKey == null) {
				    _continuousScanPrimaryKey = new ContinuousScanPrimaryKeyImpl(this);
				}
                return _continuousScanPrimaryKey;
            }
        }
        #endregion

        #region ContinuousScansInExpression Access

		/// <summary>
		/// Holds a collection of the [ContinuousScansInExpression] objects related to this object;
		/// This collection gets all, persisted and memory only objects.
		/// </summary>
		public ContinuousScansInExpressionCollection ContinuousScansInExpressions {
			// Built once: a persisted object loads its children by ID, a new or context-less one
			// starts empty. Children queued earlier through AddContinuousScansInExpression are
			// then moved in.
			get {
				if (_continuousScansInExpressions == null) {
					if (!IsNew && Context != null) {
						_continuousScansInExpressions = ((Context)Context).ContinuousScansInExpression.GetByID(this.ID);
						} else {
                        _continuousScansInExpressions = new ContinuousScansInExpressionCollection();
					}
					// The handler is attached before pending children are merged in, so each
					// merged child also gets its links set.
					_continuousScansInExpressions.Added += new ContinuousScansInExpressionAddedDelegate(ContinuousScansInExpressionAdded);
				}
				if (_newContinuousScansInExpressions != null) {
                    foreach (IContinuousScansInExpression child in _newContinuousScansInExpressions) {
						_continuousScansInExpressions.Add(child);
					}
					_newContinuousScansInExpressions = null;
				}
				return _continuousScansInExpressions;
			}
		}
        
		/// <summary>
		/// Adds a ContinuousScansInExpression to the ContinuousScansInExpressions collection; should only be used for
		/// memory-only objects.
		/// </summary>
		/// <param name="ContinuousScansInExpression">The ContinuousScansInExpression to be added.</param>
		public void AddContinuousScansInExpression(IContinuousScansInExpression ContinuousScansInExpression) {
			// Once the collection exists, the child goes straight into it; before that it is
			// queued and merged in on the first read of the property.
			if (_continuousScansInExpressions != null) {
				_continuousScansInExpressions.Add(ContinuousScansInExpression);
                return;
			}
			if (_newContinuousScansInExpressions == null) {
                _newContinuousScansInExpressions = new ContinuousScansInExpressionCollection();
				// Queued children get their links as soon as they are added to the pending list,
				// not only when they are merged.
				_newContinuousScansInExpressions.Added += new ContinuousScansInExpressionAddedDelegate(ContinuousScansInExpressionAdded);
			}
			_newContinuousScansInExpressions.Add(ContinuousScansInExpression);
		}
		#endregion
		
		#region ContinuousScansInExpression Relationship

        // child events that update this object when 
		// childs are added

		// Here is where the child classes get their
		// tree pointers (fk values) updated.
		private void ContinuousScansInExpressionAdded(ContinuousScansInExpressionImpl child) {
			// Copies the parent's ID into the child's foreign key and sets its parent reference
			// before the context is passed down.
			child.ID = ID;
 			child.ContinuousScan = this;
			
			// this line pulls the Context from the parent up to all of it's children
			// recursively.  The child class becomes responsible for doing the save
			DBEntity.PropagateContext(this, child);
		}

        #endregion
        #region Miscellaneous methods

		// used by testing code, this is a debugging method, we are showing
		// the dirty flags.
        public override string ToString() {
            // With a null flag set, or a null value assigned, the field is shown as "(null)".
            return String.Format("IContinuousScan( IsDirty='{0}', IsNew='{1}', IsDeleted='{2}', ID='{3}', Name='{4}', RuleType='{5}', RuleName='{6}', Checksum='{7}', FileScanEffectiveDate='{8}', RegistryType='{9}', RegistryEntryName='{10}', RegistryEntryValue='{11}', timestamp='{12}' )",
                    IsDirty, IsNew, IsDeleted, _id, _name, _ruleType, _ruleName, _checksumIsNull || _checksum == null ? "(null)" : _checksum.ToString(), _fileScanEffectiveDateIsNull ? "(null)" : _fileScanEffectiveDate.ToString(), _registryTypeIsNull || _registryType == null ? "(null)" : _registryType.ToString(), _registryEntryNameIsNull || _registryEntryName == null ? "(null)" : _registryEntryName.ToString(), _registryEntryValueIsNull || _registryEntryValue == null ? "(null)" : _registryEntryValue.ToString(), _timestamp);
        }
        #endregion

        #region IContinuousScan Members

		/// <summary>
		/// Explicit interface members forward to the DBEntity state so that callers can read it
		/// through IContinuousScan.
		/// </summary>
		bool IContinuousScan.IsDirty {
			get {
				return base.IsDirty;
			}
		}

		bool IContinuousScan.IsNew {
			get {
				return base.IsNew;
			}
		}

		bool IContinuousScan.IsDeleted {
			get {
				return base.IsDeleted;
			}
		}

		void IContinuousScan.Delete(bool recursive) {
			base.Delete(recursive);
		}

        #endregion
	}

    /// <summary>
    /// <para>Represents the primary key. Use this class to specify individual or multi-objects for a graph operation.</para>
    /// </summary>
    internal class ContinuousScanPrimaryKeyImpl : IComparable {
        private Guid _id;

        /// <summary>
        /// Copies the ID when the key is made; later changes to the entity's ID are not reflected.
        /// </summary>
        public ContinuousScanPrimaryKeyImpl(IContinuousScan ContinuousScan) {
            _id = ContinuousScan.ID;
        }

        /// <summary>
        /// Throws ArgumentException for null or another type; Equals returns false for those.
        /// </summary>
        public int CompareTo(object o) {
            ContinuousScanPrimaryKeyImpl pk = o as ContinuousScanPrimaryKeyImpl;
            if (pk == null) {
                throw new ArgumentException("bad parameter passed to ContinuousScanPrimaryKeyImpl.CompareTo", "o");
            }
            int n = 0;
            n = _id.CompareTo(pk._id); if (n != 0) return n;
            return n;
        }   

        public override int GetHashCode() {
            return _id.GetHashCode();
        }

        /// <summary>
        /// Equals agrees with CompareTo and GetHashCode, so two keys with the same ID match in
        /// hashed lookups.
        /// </summary>
        public override bool Equals(object o) {
            return o is ContinuousScanPrimaryKeyImpl && CompareTo(o) == 0;
        }
    }
}
