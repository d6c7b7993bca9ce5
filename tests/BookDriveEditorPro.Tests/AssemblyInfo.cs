// The WinForms tests share Mono's one X11 driver: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
