// The start: does the data host's part and no more. It loads the Relations plug-in into the
// stand-in host, asks for the accessor named by the first argument with the remaining
// arguments (the implementer name), and prints what comes back.

using System;
using TorneTec.Hbc.Data.Management;
using torneTec.EIF.Servicehandler.ACM.Relations;

var dataAspect = new DataAspect();
dataAspect.Load(typeof(Relations).Assembly);
Console.WriteLine(dataAspect.GetRelationAccessor(args[0], args[1..]));
