using Xunit;

// The tests open Windows Forms windows, servers on loopback and the trainer's single application:
// they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
