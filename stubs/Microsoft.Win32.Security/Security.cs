// Stand-in for the Microsoft.Win32.Security ACL wrapper (not served by any registry): only the types and
// members that Ralbenex.Common.Windows.SecurityUtils calls, built on the framework's System.Security.AccessControl.
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Microsoft.Win32.Security
{
    [Flags]
    public enum AccessType : uint
    {
        GENERIC_ALL = 0x10000000,
        GENERIC_EXECUTE = 0x20000000,
        GENERIC_WRITE = 0x40000000,
        GENERIC_READ = 0x80000000
    }

    [Flags]
    public enum AceFlags : byte
    {
        OBJECT_INHERIT_ACE = 0x1,
        CONTAINER_INHERIT_ACE = 0x2
    }

    [Flags]
    public enum SECURITY_INFORMATION : uint
    {
        DACL_SECURITY_INFORMATION = 0x4
    }

    /// <summary>A security identifier, from an account name or a well-known SID.</summary>
    public class Sid
    {
        public Sid(string accountName)
        {
            Identifier = (SecurityIdentifier)new NTAccount(accountName).Translate(typeof(SecurityIdentifier));
        }

        internal Sid(WellKnownSidType type)
        {
            Identifier = new SecurityIdentifier(type, null);
        }

        public SecurityIdentifier Identifier { get; private set; }
    }

    public static class Sids
    {
        public static Sid World { get { return new Sid(WellKnownSidType.WorldSid); } }
        public static Sid Users { get { return new Sid(WellKnownSidType.BuiltinUsersSid); } }
        public static Sid Guests { get { return new Sid(WellKnownSidType.BuiltinGuestsSid); } }
        public static Sid Interactive { get { return new Sid(WellKnownSidType.InteractiveSid); } }
    }

    public class AceAccessAllowed
    {
        public AceAccessAllowed(Sid sid, AccessType accessType, AceFlags flags)
        {
            Sid = sid;
            AccessType = accessType;
            Flags = flags;
        }

        public Sid Sid { get; private set; }
        public AccessType AccessType { get; private set; }
        public AceFlags Flags { get; private set; }

        internal FileSystemAccessRule ToRule()
        {
            FileSystemRights rights = 0;
            if ((AccessType & AccessType.GENERIC_ALL) != 0) rights |= FileSystemRights.FullControl;
            if ((AccessType & AccessType.GENERIC_READ) != 0) rights |= FileSystemRights.Read;
            if ((AccessType & AccessType.GENERIC_WRITE) != 0) rights |= FileSystemRights.Write;
            if ((AccessType & AccessType.GENERIC_EXECUTE) != 0) rights |= FileSystemRights.ExecuteFile;
            InheritanceFlags inherit = InheritanceFlags.None;
            if ((Flags & AceFlags.OBJECT_INHERIT_ACE) != 0) inherit |= InheritanceFlags.ObjectInherit;
            if ((Flags & AceFlags.CONTAINER_INHERIT_ACE) != 0) inherit |= InheritanceFlags.ContainerInherit;
            return new FileSystemAccessRule(Sid.Identifier, rights, inherit, PropagationFlags.None, AccessControlType.Allow);
        }
    }

    /// <summary>The discretionary ACL of a file or folder's security descriptor.</summary>
    public class Dacl
    {
        internal Dacl(FileSystemSecurity security)
        {
            Security = security;
        }

        internal FileSystemSecurity Security { get; private set; }

        public void AddAce(AceAccessAllowed ace)
        {
            Security.AddAccessRule(ace.ToRule());
        }

        public void RemoveAces(Sid sid)
        {
            Security.PurgeAccessRules(sid.Identifier);
        }
    }

    public class SecurityDescriptor
    {
        private FileSystemSecurity _security;

        public static SecurityDescriptor GetFileSecurity(string path, SECURITY_INFORMATION information)
        {
            FileSystemSecurity security = Directory.Exists(path)
                ? (FileSystemSecurity)Directory.GetAccessControl(path, AccessControlSections.Access)
                : File.GetAccessControl(path, AccessControlSections.Access);
            return new SecurityDescriptor { _security = security };
        }

        public Dacl Dacl { get { return new Dacl(_security); } }

        public void SetDacl(Dacl dacl)
        {
            _security = dacl.Security;
        }

        public void SetFileSecurity(string path, SECURITY_INFORMATION information)
        {
            if (_security is DirectorySecurity)
                Directory.SetAccessControl(path, (DirectorySecurity)_security);
            else
                File.SetAccessControl(path, (FileSecurity)_security);
        }
    }
}
