// Namespaces that files of this part import and that hold nothing the part uses.
namespace ZalsaRen.WinNotaires.CloudServerCommon.V2_4_2 { }
