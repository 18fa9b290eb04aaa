using System;
using System.Text;
using Ralbenex.Notaires.RealSsl;
using Ralbenex.Notaires.RealSsl.PlaneteService;
using Ralbenex.Notaires.RealSsl.WebServices;

namespace Examples
{
    /// <summary>
    /// The Planète message service of the network (033), through RealSslManager as the Planète helper of
    /// WinNotaires calls it, against the service's stand-in (stubs/PlaneteMessageService on
    /// http://127.0.0.1:8096/planete/message/, the url_PlaneteMessageService setting).
    ///   conversation                 a new conversation id
    ///   send TO FLUX TEXT [CONV]     sends a one-part message, prints its id
    ///   get FLUX                     the oldest message of that flux not yet acknowledged
    ///   commit ID                    acknowledges a message
    /// </summary>
    public static class Part033
    {
        const string Logiciel = "WINNOT";

        public static int Run(string[] args)
        {
            PlaneteHelper planete = RealSslManager.GetManager().WebServices.PlaneteHelper;
            switch (args.Length > 0 ? args[0] : "")
            {
                case "conversation":
                    Console.WriteLine(planete.GetNewConversationID(Logiciel));
                    return 0;
                case "send":
                    var part = new PartType { id = "part1", contentType = "text/xml", content = Encoding.UTF8.GetBytes(args[3]) };
                    Console.WriteLine("Message envoyé : " + planete.Send(null, args[1], args[2], part, null, null, args.Length > 4 ? args[4] : null, Logiciel));
                    return 0;
                case "get":
                    GetMessageType recu = planete.Get(new GetReqType { fluxId = new[] { args[1] }, manufacturerId = Logiciel });
                    if (recu.header == null) { Console.WriteLine("Aucun message."); return 1; }
                    Console.WriteLine(recu.header.id + " pour " + recu.header.to + " (flux " + recu.header.fluxId + ", " + recu.header.timeStamp + ")");
                    foreach (PartType p in recu.part) Console.WriteLine("  " + p.id + " [" + p.contentType + "] " + Encoding.UTF8.GetString(p.content));
                    return 0;
                case "commit":
                    Console.WriteLine("Acquitté : " + planete.CommitMessage(args[1], Logiciel));
                    return 0;
                default:
                    Console.WriteLine("usage: 033 conversation | send TO FLUX TEXT [CONV] | get FLUX | commit ID");
                    return 2;
            }
        }
    }
}
