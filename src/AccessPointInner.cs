namespace Obrotro.Msam.AccessObjects
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Obrotro.AccessObjects;

    public partial class Context
    {
        /// <summary>
        /// Inner data access method for AccessPoint
        /// </summary>
        public partial class AccessPointInner : DBObject
        {
            /// <summary>
            /// The owning context supplies the connection and transaction for every command this
            /// object builds.
            /// </summary>
            private Context _context;

            /// <summary>
            /// Default constructor
            /// </summary>
            /// <param name="context">context object</param>
            public AccessPointInner(Context context)
            {
                _context = context;
                // Registers this object with the context as the data access object for
                // AccessPointImpl entities; the context is expected to look it up by that type.
                _context.AddDBObject(typeof(AccessPointImpl), this);
            }


            /// <summary>
            /// The implementation for saving a modified entity
            /// </summary>
            /// <param name="ent">the entity to save</param>
            public override void DoUpdate(DBEntity ent)
            {
                // The cast throws InvalidCastException if the entity does not implement
                // IAccessPoint, so only access point entities may be routed here.
                IAccessPoint entityParam = (IAccessPoint)ent;

                // Enlisting in the context's transaction lets this update commit or roll back
                // together with the other saves in the same unit of work.
                SqlCommand cmd = new SqlCommand(_updateSql, _context.SqlConnection, _context.SqlTransaction);
                // The command text is a stored procedure name, not inline SQL.
                cmd.CommandType = CommandType.StoredProcedure;

                // add the supplied parameter Name
                SqlParameter p0 = new SqlParameter("@@p0", SqlDbType.NVarChar);
                p0.Value = entityParam.Name;
                cmd.Parameters.Add(p0);

                // add the supplied parameter Description
                SqlParameter p1 = new SqlParameter("@@p1", SqlDbType.NVarChar);
                // A description flagged as null is sent as DBNull so the column is stored as SQL
                // NULL rather than as an empty or placeholder value.
                if (entityParam.DescriptionIsNull)
                {
                    p1.Value = DBNull.Value;
                }
                else
                {
                    p1.Value = entityParam.Description;
                }
                cmd.Parameters.Add(p1);

                // add the supplied parameter AccessMode
                SqlParameter p2 = new SqlParameter("@@p2", SqlDbType.Int);
                // Parameters are positional by name (@@p0 to @@p41), so the order and numbering
                // must match the stored procedure's signature exactly; inserting a new field means
                // renumbering everything after it.
                p2.Value = entityParam.AccessMode;
                cmd.Parameters.Add(p2);

                // add the supplied parameter AutoLaunchHighestPriorityHomePageApp
                SqlParameter p3 = new SqlParameter("@@p3", SqlDbType.Bit);
                p3.Value = entityParam.AutoLaunchHighestPriorityHomePageApp;
                cmd.Parameters.Add(p3);

                // add the supplied parameter EnableSmoothRoamingAtLogin
                SqlParameter p4 = new SqlParameter("@@p4", SqlDbType.Bit);
                p4.Value = entityParam.EnableSmoothRoamingAtLogin;
                cmd.Parameters.Add(p4);

                // add the supplied parameter EnableSmoothRoamingReconnectViaButton
                SqlParameter p5 = new SqlParameter("@@p5", SqlDbType.Bit);
                p5.Value = entityParam.EnableSmoothRoamingReconnectViaButton;
                cmd.Parameters.Add(p5);

                // add the supplied parameter EnableSmoothRoamingDisconnectViaButton
                SqlParameter p6 = new SqlParameter("@@p6", SqlDbType.Bit);
                p6.Value = entityParam.EnableSmoothRoamingDisconnectViaButton;
                cmd.Parameters.Add(p6);

                // add the supplied parameter SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly
                SqlParameter p7 = new SqlParameter("@@p7", SqlDbType.Bit);
                p7.Value = entityParam.SmoothRoamingReconnectViaButtonForDisconnectedSessionsOnly;
                cmd.Parameters.Add(p7);

                // add the supplied parameter EnableSmoothRoamingAtLogout
                SqlParameter p8 = new SqlParameter("@@p8", SqlDbType.Bit);
                p8.Value = entityParam.EnableSmoothRoamingAtLogout;
                cmd.Parameters.Add(p8);

                // add the supplied parameter ClientDownloadIcaClient
                SqlParameter p9 = new SqlParameter("@@p9", SqlDbType.VarChar);
                p9.Value = entityParam.ClientDownloadIcaClient;
                cmd.Parameters.Add(p9);

                // add the supplied parameter AutomaticClientDownload
                SqlParameter p10 = new SqlParameter("@@p10", SqlDbType.Bit);
                p10.Value = entityParam.AutomaticClientDownload;
                cmd.Parameters.Add(p10);

                // add the supplied parameter UseJavaPrivateCertificate
                SqlParameter p11 = new SqlParameter("@@p11", SqlDbType.Bit);
                p11.Value = entityParam.UseJavaPrivateCertificate;
                cmd.Parameters.Add(p11);

                // add the supplied parameter JavaPrivateCertificate
                SqlParameter p12 = new SqlParameter("@@p12", SqlDbType.NVarChar);
                p12.Value = entityParam.JavaPrivateCertificate;
                cmd.Parameters.Add(p12);

                // add the supplied parameter UseCustomCertificatePackage
                SqlParameter p13 = new SqlParameter("@@p13", SqlDbType.Bit);
                p13.Value = entityParam.UseCustomCertificatePackage;
                cmd.Parameters.Add(p13);

                // add the supplied parameter CustomCertificatePackage
                SqlParameter p14 = new SqlParameter("@@p14", SqlDbType.NVarChar);
                p14.Value = entityParam.CustomCertificatePackage;
                cmd.Parameters.Add(p14);

                // add the supplied parameter AllowCustomSound
                SqlParameter p15 = new SqlParameter("@@p15", SqlDbType.Bit);
                p15.Value = entityParam.AllowCustomSound;
                cmd.Parameters.Add(p15);

                // add the supplied parameter SoundSettings
                SqlParameter p16 = new SqlParameter("@@p16", SqlDbType.VarChar);
                p16.Value = entityParam.SoundSettings;
                cmd.Parameters.Add(p16);

                // add the supplied parameter AllowCustomWindowColor
                SqlParameter p17 = new SqlParameter("@@p17", SqlDbType.Bit);
                p17.Value = entityParam.AllowCustomWindowColor;
                cmd.Parameters.Add(p17);

                // add the supplied parameter WindowColorSettings
                SqlParameter p18 = new SqlParameter("@@p18", SqlDbType.VarChar);
                p18.Value = entityParam.WindowColorSettings;
                cmd.Parameters.Add(p18);

                // add the supplied parameter AllowCustomWindowSize
                SqlParameter p19 = new SqlParameter("@@p19", SqlDbType.Bit);
                p19.Value = entityParam.AllowCustomWindowSize;
                cmd.Parameters.Add(p19);

                // add the supplied parameter WindowSizeSettings
                SqlParameter p20 = new SqlParameter("@@p20", SqlDbType.VarChar);
                p20.Value = entityParam.WindowSizeSettings;
                cmd.Parameters.Add(p20);

                // add the supplied parameter WindowSizeWidth
                SqlParameter p21 = new SqlParameter("@@p21", SqlDbType.Int);
                p21.Value = entityParam.WindowSizeWidth;
                cmd.Parameters.Add(p21);

                // add the supplied parameter WindowSizeHeight
                SqlParameter p22 = new SqlParameter("@@p22", SqlDbType.Int);
                p22.Value = entityParam.WindowSizeHeight;
                cmd.Parameters.Add(p22);

                // add the supplied parameter WindowSizePercent
                SqlParameter p23 = new SqlParameter("@@p23", SqlDbType.Int);
                p23.Value = entityParam.WindowSizePercent;
                cmd.Parameters.Add(p23);

                // add the supplied parameter SequenceNumber
                SqlParameter p24 = new SqlParameter("@@p24", SqlDbType.Int);
                p24.Value = entityParam.SequenceNumber;
                cmd.Parameters.Add(p24);

                // add the supplied parameter SequenceNumberEx
                SqlParameter p25 = new SqlParameter("@@p25", SqlDbType.Int);
                p25.Value = entityParam.SequenceNumberEx;
                cmd.Parameters.Add(p25);

                // add the supplied parameter PasswordExpirationPromptDays
                SqlParameter p26 = new SqlParameter("@@p26", SqlDbType.Int);
                p26.Value = entityParam.PasswordExpirationPromptDays;
                cmd.Parameters.Add(p26);

                // add the supplied parameter DomainConfigType
                SqlParameter p27 = new SqlParameter("@@p27", SqlDbType.VarChar);
                p27.Value = entityParam.DomainConfigType;
                cmd.Parameters.Add(p27);

                // add the supplied parameter VpnClientTimeout
                SqlParameter p28 = new SqlParameter("@@p28", SqlDbType.Int);
                p28.Value = entityParam.VpnClientTimeout;
                cmd.Parameters.Add(p28);

                // add the supplied parameter VpnClientTrafficTimeout
                SqlParameter p29 = new SqlParameter("@@p29", SqlDbType.Int);
                p29.Value = entityParam.VpnClientTrafficTimeout;
                cmd.Parameters.Add(p29);

                // add the supplied parameter VpnClientMouseKeyboardTimeout
                SqlParameter p30 = new SqlParameter("@@p30", SqlDbType.Int);
                p30.Value = entityParam.VpnClientMouseKeyboardTimeout;
                cmd.Parameters.Add(p30);

                // add the supplied parameter AdminSpecifiedDomain
                SqlParameter p31 = new SqlParameter("@@p31", SqlDbType.NVarChar);
                // As with the description, a null admin-specified domain is written as SQL NULL.
                if (entityParam.AdminSpecifiedDomainIsNull)
                {
                    p31.Value = DBNull.Value;
                }
                else
                {
                    p31.Value = entityParam.AdminSpecifiedDomain;
                }
                cmd.Parameters.Add(p31);

                // add the supplied parameter AuthenticationMethod
                SqlParameter p32 = new SqlParameter("@@p32", SqlDbType.VarChar);
                p32.Value = entityParam.AuthenticationMethod;
                cmd.Parameters.Add(p32);

                // add the supplied parameter GroupAuthorityType
                SqlParameter p33 = new SqlParameter("@@p33", SqlDbType.VarChar);
                p33.Value = entityParam.GroupAuthorityType;
                cmd.Parameters.Add(p33);

                // add the supplied parameter AuthenticationProfileID
                SqlParameter p34 = new SqlParameter("@@p34", SqlDbType.UniqueIdentifier);
                p34.Value = entityParam.AuthenticationProfileID;
                cmd.Parameters.Add(p34);

                // add the supplied parameter GroupAuthorityProfileID
                SqlParameter p35 = new SqlParameter("@@p35", SqlDbType.UniqueIdentifier);
                p35.Value = entityParam.GroupAuthorityProfileID;
                cmd.Parameters.Add(p35);

                // add the supplied parameter EnablePassthroughActiveDirectoryCredentials
                SqlParameter p36 = new SqlParameter("@@p36", SqlDbType.Bit);
                p36.Value = entityParam.EnablePassthroughActiveDirectoryCredentials;
                cmd.Parameters.Add(p36);

                // add the supplied parameter DefaultPassthroughActiveDirectoryDomain
                SqlParameter p37 = new SqlParameter("@@p37", SqlDbType.NVarChar);
                p37.Value = entityParam.DefaultPassthroughActiveDirectoryDomain;
                cmd.Parameters.Add(p37);

                // add the supplied parameter ShareAuthorizerAndAuthenticatorPassword
                SqlParameter p38 = new SqlParameter("@@p38", SqlDbType.Bit);
                p38.Value = entityParam.ShareAuthorizerAndAuthenticatorPassword;
                cmd.Parameters.Add(p38);

                // add the supplied parameter AllowExternalAccess
                SqlParameter p39 = new SqlParameter("@@p39", SqlDbType.Bit);
                p39.Value = entityParam.AllowExternalAccess;
                cmd.Parameters.Add(p39);

                // add the entity primary key
                SqlParameter p40 = new SqlParameter("@@p40", SqlDbType.UniqueIdentifier);
                // The primary key and timestamp come after all data columns; the procedure uses
                // them to pick the row and to check it has not changed since it was read.
                p40.Value = entityParam.ID;
                cmd.Parameters.Add(p40);

                // add the entity timestamp
                SqlParameter p41 = new SqlParameter("@@p41", SqlDbType.Binary, 8);
                // The 8-byte binary matches a SQL Server rowversion; if another save changed the
                // row after this entity was loaded, the values differ and no row is updated.
                p41.Value = entityParam.Timestamp;
                cmd.Parameters.Add(p41);


                // The procedure is expected to return the number of rows affected as its first
                // column; anything but exactly 1 means the row was missing or its timestamp was
                // stale. A non-int or null result would make this cast throw instead.
                if ((int)cmd.ExecuteScalar() != 1)
                {
                    // Raised with the entity attached so the caller can tell which save lost the
                    // race; the transaction is left for the caller to roll back.
                    throw new ConcurrencyException("Optimistic collision", null, ent);
                }

            }
        }

    }
}
