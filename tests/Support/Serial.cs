// The parts share process-wide state (the office database connection and its tables, ParametresIni, the emulated registry,
// fixed loopback ports of the stand-ins): test classes run one after the other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
