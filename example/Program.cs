// The phone's part and no more: it starts GYM Guru, which shows its start screen.
Windows.UI.Xaml.Application.Start(p => new GYMm.App());
