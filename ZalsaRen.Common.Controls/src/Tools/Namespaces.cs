namespace ZalsaRen.Common.Tools { }
namespace Ralbenex.Common.Tools { }
namespace ZalsaRen.Common.Win32 { }
namespace ZalsaRen.Common.Controls.Toolbars { }
namespace ZalsaRen.Common.Controls.Document { }
namespace ZalsaRen.Common.Controls.Internal { }
