// Start (part 042) calls the same device library as TestSoltarex under the name GpioTDX: this
// second name points it at the one stand-in in gpioTDX.cs.
global using GpioTDX = TestSoltarex.gpioTDX;
global using TdxCommon = TestSoltarex.gpioTDX.TdxCommon;
