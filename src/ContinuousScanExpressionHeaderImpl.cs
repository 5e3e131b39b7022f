using System;
using System.Data;
using System.Collections;
using Obrotro.AccessObjects;

namespace Obrotro.Msam.AccessObjects
{
  /// <summary>
  /// Entity for one ContinuousScanExpressionHeader row, with change tracking inherited from DBEntity.
  /// </summary>
  internal class ContinuousScanExpressionHeaderImpl : DBEntity, IContinuousScanExpressionHeader
  {
    private System.Guid _id;
    private string _name;
    private string _description;
    private bool _descriptionIsNull;
    private byte[] _timestamp = null;
    private object _continuousScanExpressionHeaderPrimaryKey = null;

    public static ContinuousScanExpressionHeaderImpl Create(Context context, IDataReader reader)
    {
      ContinuousScanExpressionHeaderImpl newObj = new ContinuousScanExpressionHeaderImpl(context, reader);
      if (context == null)
        return newObj;
      ContinuousScanExpressionHeaderImpl obj = (ContinuousScanExpressionHeaderImpl)context.ReplaceIfNeeded(newObj);
      return obj == null ? newObj : obj;
    }

    /// <summary>
    /// Reads the columns in the order of the insert parameters, then the timestamp.
    /// </summary>
    private ContinuousScanExpressionHeaderImpl(Context context, IDataReader reader)
    {
      Context = context;
      _id = (System.Guid)reader[0];
      _name = (string)reader[1];
      if (reader.IsDBNull(2))
        _descriptionIsNull = true;
      else
        _description = (string)reader[2];
      _timestamp = (byte[])reader[3];
    }

    /// <summary>
    /// Creates an unsaved record with a null timestamp, flagged new and dirty.
    /// </summary>
    internal ContinuousScanExpressionHeaderImpl(System.Guid ID, string Name)
    {
      _id = ID;
      _name = Name;
      _descriptionIsNull = true;
      SetNew();
      SetDirty();
    }

    public System.Guid ID
    {
      get { return _id; }
      set { _id = value; SetDirty(); }
    }

    public string Name
    {
      get { return _name; }
      set { _name = value; SetDirty(); }
    }

    public string Description
    {
      get { return _description; }
      set { _description = value; _descriptionIsNull = false; SetDirty(); }
    }

    /// <summary>
    /// Only true can be set: a value is given through the property itself.
    /// </summary>
    public bool DescriptionIsNull
    {
      get { return _descriptionIsNull; }
      set
      {
        if (!value)
          throw new ArgumentException("Can't set IsNull to false");
        _descriptionIsNull = true;
        SetDirty();
      }
    }

    public byte[] Timestamp
    {
      get { return _timestamp; }
    }

    protected override ICollection[] GetChildCollections(bool memoryOnly)
    {
      return new ICollection[0];
    }

    protected override DBEntity[] GetParents(bool memoryOnly)
    {
      return new DBEntity[0];
    }

    public override object PrimaryKey
    {
      get
      {
        if (_continuousScanExpressionHeaderPrimaryKey == null)
          _continuousScanExpressionHeaderPrimaryKey = new ContinuousScanExpressionHeaderPrimaryKeyImpl(this);
        return _continuousScanExpressionHeaderPrimaryKey;
      }
    }
  }
}
