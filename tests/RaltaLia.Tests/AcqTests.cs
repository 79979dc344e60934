using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.LVLogicAnalyserDcts;
using RaltaLia.CyriNia.LVScopeDcts;
using RaltaLia.CyriNia.MelvaVanDcts;
using RaltaLia.CyriNia.SyvoRix;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The acquisition paths: the stream cut into packets for a client, parameters written to and
	/// read from the device through a parameter info provider, the controllers' connection,
	/// validation, lock and loads, and the device's frames reaching a buffer. The tests that need a
	/// device start the stand-in on a loopback address of their own.
	/// </summary>
	public class AcqTests
	{
		/// <summary>
		/// A true-RMS packet: a float in its first 4 bytes.
		/// </summary>
		[Serializable]
		private class Packet : LVAcqData
		{
			public Packet() : base(LVAcqDataType.TRMS, 8)
			{
			}

			public float Value
			{
				get { return BitConverter.ToSingle(mData, 0); }
			}

			public override object Clone()
			{
				return null;
			}
		}

		/// <summary>
		/// Parameter 1: a word at 0x1004 (generator A's frequency); parameter 2: the high half of
		/// the word at 0x1800 (the second module detection).
		/// </summary>
		private class Provider : LVRtmParameterInfoProvider
		{
			public Provider() : base(new ulong[0])
			{
			}

			public override uint GetParamAddress(int param)
			{
				return param == 1 ? 0x1004u : 0x1802u;
			}

			public override int GetParamSize(int param)
			{
				return param == 1 ? 4 : 2;
			}
		}

		private class BufferController : IBufferController
		{
			public LVAcqDataVirtualBuffer Buffers = new LVAcqDataVirtualBuffer();

			public void AddBuffer(LVAcqDataBuffer buffer)
			{
				Buffers.AddBuffer(buffer);
			}

			public void RemoveBuffer(LVAcqDataBuffer buffer)
			{
				Buffers.RemoveBuffer(buffer);
			}
		}

		private class Factory : IFactory
		{
			public BufferController Controller = new BufferController();

			public object GetInstanceOf(Type type)
			{
				return type == typeof(IBufferController) ? Controller : null;
			}

			public object CreateInstance(Type interfaceType, object[] args) { throw new NotSupportedException(); }
			public object CreateMultiInstance(Type interfaceType, int index, object[] args) { throw new NotSupportedException(); }
			public object GetMultiInstanceOf(Type type, int index) { throw new NotSupportedException(); }
			public int GetNbInstance(Type type) { throw new NotSupportedException(); }
			public void RemoveInstance(Type type, int index) { throw new NotSupportedException(); }
		}

		/// <summary>
		/// The 9431-20 controller, showing its acquisition receiver.
		/// </summary>
		private class Controller20 : LV9431_20Controller
		{
			public LVAcqDataZMQReceiver Receiver
			{
				get { return mRtmDataAcq; }
			}
		}

		private static byte[] Frame(LVAcqDataType type, float value)
		{
			byte[] frame = new byte[16];
			BitConverter.GetBytes((int)type).CopyTo(frame, 0);
			BitConverter.GetBytes(8).CopyTo(frame, 4);
			BitConverter.GetBytes(value).CopyTo(frame, 8);
			return frame;
		}

		/// <summary>
		/// The first packet that reaches <paramref name="buffer"/> within ten seconds.
		/// </summary>
		private static LVAcqData Receive(LVAcqDataBuffer buffer)
		{
			LVAcqData[] data = new LVAcqData[0];
			for (int i = 0; i < 20 && data.Length == 0; i++)
			{
				data = buffer.Get(500);
			}
			Assert.NotEmpty(data);
			return data[0];
		}

		[Fact]
		public void StreamPiecesBecomePacketsOfTheClientsTypeOnItsThread()
		{
			Factory factory = new Factory();
			LVAcqDataRouter router = new LVAcqDataRouter(factory.Controller.Buffers);
			LVBasicAcqDataProvider provider = new LVBasicAcqDataProvider(factory);
			provider.InitDataReception(typeof(Packet), 2);

			// Three packets of the client's type and one of another, cut across frame boundaries;
			// the provider keeps the last two.
			MemoryStream stream = new MemoryStream();
			foreach (byte[] frame in new byte[][] { Frame(LVAcqDataType.TRMS, 1.5f), Frame(LVAcqDataType.ScopeData, 9f), Frame(LVAcqDataType.TRMS, 2.5f), Frame(LVAcqDataType.TRMS, 3.5f) })
			{
				stream.Write(frame, 0, frame.Length);
			}
			byte[] bytes = stream.ToArray();
			int[] cuts = new int[] { 0, 3, 21, 40, bytes.Length };
			for (int i = 0; i + 1 < cuts.Length; i++)
			{
				byte[] piece = new byte[1024];
				Array.Copy(bytes, cuts[i], piece, 0, cuts[i + 1] - cuts[i]);
				router.ProcessData(piece, cuts[i + 1] - cuts[i]);
			}

			List<float> values = new List<float>();
			string thread = null;
			ManualResetEvent updated = new ManualResetEvent(false);
			LVAcqClient client = new LVAcqClient("Meter", delegate { return provider; }, delegate (LVAcqData[] data)
			{
				thread = Thread.CurrentThread.Name;
				foreach (Packet packet in data)
				{
					values.Add(packet.Value);
				}
				updated.Set();
			});
			client.ResumeThread();
			Assert.True(updated.WaitOne(5000));
			client.StopThread();

			Assert.Equal(new float[] { 2.5f, 3.5f }, values);
			Assert.Equal("Meter", thread);
		}

		[Fact]
		public void Rtm10ParametersReachTheDeviceMemoryAndTheLockKeepsOthersOut()
		{
			string address;
			Device device = StartDevice("9431-10", out address);
			try
			{
				LV9431_10Controller controller = new LV9431_10Controller();
				controller.Connect(address);
				Assert.True(controller.IsConnected);
				controller.SetParameterInfoProvider(new Provider());

				controller.Write(1, 1234u);
				Assert.Equal(1234u, device.ReadDsp(0x1004));
				// A 16-bit parameter in the high half keeps the low half the device wrote.
				controller.Write(2, 0x55u);
				Assert.Equal(0x00550001u, device.ReadDsp(0x1800));
				Assert.Equal(0x55u, controller.Read(2));

				LV9431_10Controller other = new LV9431_10Controller();
				LVRtmException locked = Assert.Throws<LVRtmException>(() => other.Connect(address));
				Assert.Equal(ErrorCode.RtmLocked, locked.Code);

				controller.Disconnect();
				other.Connect(address);
				Assert.True(other.IsConnected);
				other.Disconnect();
			}
			finally
			{
				device.Stop();
			}
		}

		[Fact]
		public void Rtm20ControllerValidatesConnectsAndLoads()
		{
			string address;
			Device device = StartDevice("9431-20", out address);
			string dll = Path.GetTempFileName();
			try
			{
				LV9431_20Controller controller = new LV9431_20Controller();
				Assert.Equal(ValidationResult.Valid, controller.ValidateRTM(address, "OMAP-L138", 0, (FpgaModel)25878));
				Assert.Equal(ValidationResult.Invalid, controller.ValidateRTM(address, "SMC6XX-1", 6713, FpgaModel.XC2S300E));
				Assert.Equal(ValidationResult.NotFound, controller.ValidateRTM(FreeAddress(), "OMAP-L138", 0, (FpgaModel)25878));

				controller.Connect(address);
				Assert.True(controller.IsConnected);
				Assert.Equal("9431-20", controller.ModelVersion());
				Assert.False(controller.needUpdate(1, 4, 0, true));
				controller.WriteLcdLine("Ask", 2);
				Assert.Equal("Ask", device.Lcd[2]);

				// A DLL load starts the DSP; a missing file is reported as such.
				controller.LoadProgram(RtmFileType.CustomDll, dll);
				Assert.Contains("DSPDLL " + Path.GetFileName(dll), device.Files);
				Assert.Equal(1u, device.Read(LV9431_20Controller.START_DSP_ADRESS));
				LVRtmException missing = Assert.Throws<LVRtmException>(() => controller.LoadProgram(RtmFileType.Bitstream, dll + ".missing"));
				Assert.Equal(ErrorCode.FileNotFound, missing.Code);

				controller.Disconnect();
				Assert.False(controller.IsConnected);
				Assert.Equal(0u, device.Read(LV9431_20Controller.START_DSP_ADRESS));
			}
			finally
			{
				File.Delete(dll);
				device.Stop();
			}
		}

		[Theory]
		[InlineData("9431-10")]
		[InlineData("9431-20")]
		public void DeviceFramesBuiltFromTheWrittenSettingsReachTheBuffer(string model)
		{
			string address;
			Device device = StartDevice(model, out address);
			try
			{
				I9431Controller controller = model == "9431-10" ? (I9431Controller)new LV9431_10Controller() : new Controller20();
				controller.EventDrivenException = true;
				controller.ExceptionOccured += delegate { };
				controller.Connect(address);

				// Generator A: a 50 Hz square wave (function 4) of 1 V, whose true RMS is 1 V; the
				// PRBS as the generator settings start it (2, the default of PRBS_n, once stopped
				// the device's logic frames) at a bit rate of 1201.95 (float bits).
				uint general = controller.ReadMemory(0x400, 1)[0];
				controller.WriteMemory(general + 0x04, new uint[] { 50, 4, 50, 0, Bits(1.0f) });
				controller.WriteMemory(general + 0x40, new uint[] { 2, Bits(1201.95f) });
				LVAcqDataBuffer buffer = new LVAcqDataBuffer(typeof(Packet), 1);
				LVAcqDataBuffer logic = new LVAcqDataBuffer(typeof(LogicAnalyserData), 1);
				LVAcqDataBuffer generators = new LVAcqDataBuffer(typeof(GeneratorData), 1);
				controller.AddBuffer(buffer);
				controller.AddBuffer(logic);
				controller.AddBuffer(generators);
				controller.OpenAcqPort(8096);

				Assert.Equal(1.0f, ((Packet)Receive(buffer)).Value, 3);
				Assert.IsType<LogicAnalyserData>(Receive(logic));
				GeneratorData frequencies = (GeneratorData)Receive(generators);
				Assert.Equal(50, frequencies.FGAFrequency);
				Assert.Equal(1201.95f, frequencies.PrbsFrequency);

				if (controller is Controller20)
				{
					// The port opened again stops the poller that was running.
					System.Threading.Thread first = ((Controller20)controller).Receiver.pollerThread;
					controller.OpenAcqPort(8096);
					Assert.True(first.Join(5000));
				}
				controller.Disconnect();
				if (controller is Controller20)
				{
					Assert.True(((Controller20)controller).Receiver.pollerThread.Join(5000));
				}
			}
			finally
			{
				device.Stop();
			}
		}
	
		/// <summary>
		/// Connects a controller of <paramref name="model"/> to the device at
		/// <paramref name="address"/>, with events on as the modules run it.
		/// </summary>
		private static I9431Controller Connect(string model, string address)
		{
			I9431Controller controller = model == "9431-10" ? (I9431Controller)new LV9431_10Controller() : new Controller20();
			controller.EventDrivenException = true;
			controller.ExceptionOccured += delegate { };
			controller.Connect(address);
			return controller;
		}

		private static ulong[] Table(I9431Controller controller)
		{
			return Array.ConvertAll(controller.ReadMemory(0x400, 8), delegate (uint word) { return (ulong)word; });
		}

		[Theory]
		[InlineData("9431-10")]
		[InlineData("9431-20")]
		public void ScopeAndSpectrumFramesFollowTheSettingsTheInstrumentsWrite(string model)
		{
			string address;
			Device device = StartDevice(model, out address);
			try
			{
				I9431Controller controller = Connect(model, address);
				ulong[] table = Table(controller);
				controller.SetParameterInfoProvider(model == "9431-10" ? (IRtmParameterInfoProvider)new RenviRio(table) : new RenviRio_20(table));
				// Generator A (test point 1): a 10 kHz sine of 1 V; B (test point 2): a pulse of
				// 1 V at 75 %, whose mean is 0.5 V.
				controller.WriteMemory((uint)table[0] + 0x04, new uint[] { 10000, 0, 50, 0, Bits(1.0f), 0, 1000, 3, 75, 0, Bits(1.0f) });

				// The scope at 50 us a division, channel 2 in AC: a point is 50 us * 10 / 300, so a
				// quarter of the sine's period is 15 points.
				controller.Write(GeneralParameter.ScopeCoupling, 0x2u);
				controller.Write(GeneralParameter.ScopeTimeBase, Bits(50e-6f));
				controller.Write(GeneralParameter.ScopeCh2Ch1Probe, 0x00020001u);
				// The analyser asks for 20 kHz a division (written x 10) in the log view from 0 Hz
				// with the sine's test point: its 0.707 V (-3.01 dBV) at point 15, in 5 dB divisions.
				controller.Write(GeneralParameter.SpectrumRequestData, 1u);
				controller.Write(GeneralParameter.SpectrumProbe, 1u);
				controller.Write(GeneralParameter.SpectrumSpan, Bits(200000f));
				controller.Write(GeneralParameter.SpectrumLogLin, 1u);
				LVAcqDataBuffer scope = new LVAcqDataBuffer(typeof(ScopeData), 1);
				LVAcqDataBuffer spectrum = new LVAcqDataBuffer(typeof(MelvaVanData), 1);
				controller.AddBuffer(scope);
				controller.AddBuffer(spectrum);
				controller.OpenAcqPort(8096);

				// The scope asks for one picture.
				controller.Write(GeneralParameter.ScopeRequestData, 1u);
				ScopeData curves = (ScopeData)Receive(scope);
				Assert.Equal(600, curves.Channel1.Length);
				Assert.Equal(1.0f, curves.Channel1[15], 3);
				Assert.Equal(0.0f, curves.Channel1[30], 3);
				Assert.Equal(0.5f, Max(curves.Channel2), 3);
				Assert.Equal(-1.5f, -Max(Array.ConvertAll(curves.Channel2, delegate (float v) { return -v; })), 3);
				Assert.Equal(0.0f, Max(curves.ExtTrig));
				MelvaVanData levels = (MelvaVanData)Receive(spectrum);
				Assert.Equal(301, levels.Points.Length);
				Assert.Equal(-3.0103f / 5, levels.Points[15], 3);
				Assert.Equal(-3.0103f / 5, levels.PanoramicPoints[15], 3);

				controller.Disconnect();
			}
			finally
			{
				device.Stop();
			}
		}

		private static float Max(float[] values)
		{
			float max = float.MinValue;
			foreach (float value in values)
			{
				max = Math.Max(max, value);
			}
			return max;
		}

		[Theory]
		[InlineData("9431-10")]
		[InlineData("9431-20")]
		public void AdslProgramChecksThePolynomialsAndStreamsTheToneTable(string model)
		{
			string address;
			Device device = StartDevice(model, out address);
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			try
			{
				I9431Controller controller = Connect(model, address);
				File.WriteAllText(Path.Combine(folder, "ADSL.out"), "");
				controller.LoadProgram(RtmFileType.RtmServer, Path.Combine(folder, "ADSL.out"));
				ulong[] table = Table(controller);
				controller.SetParameterInfoProvider(model == "9431-10" ? (IRtmParameterInfoProvider)new PelnoTix(table) : new PelnoTix_20(table));

				// Tones 8 and 9 carry 4 bits each: one byte a frame; the program orders them last.
				uint[] bits = new uint[16];
				bits[4] = 0x00040004;
				controller.WriteMemory((uint)controller.Read(AdslParameter.BitPerToneTableAddress), bits);
				controller.Write(AdslParameter.MsgFlags, 0x01u);
				Assert.Equal(0u, controller.Read(AdslParameter.InitBufferError));
				Assert.Equal(8u | (9u << 16), controller.ReadMemory((uint)controller.Read(AdslParameter.TX_O_TONE_ORDERING_MSB) + 60, 1)[0]);

				// x^8+x^4+x^3+x+1 is irreducible but not primitive: refused, the last valid one
				// comes back; x^8+x^4+x^3+x^2+1 is taken. Any x^8 + ... + 1 makes a CRC.
				controller.Write(AdslParameter.RsPolynomial, 0x11Bu);
				controller.Write(AdslParameter.MsgFlags, 0x04u);
				Assert.Equal(0u, controller.Read(AdslParameter.RsPolynomialError));
				Assert.Equal(0x11Du, controller.Read(AdslParameter.RsPolynomial));
				Assert.Equal(0u, controller.Read(AdslParameter.MsgFlags));
				controller.Write(AdslParameter.RsPolynomial, 0x11Du);
				controller.Write(AdslParameter.CrcPolynomial, 0x107u);
				controller.Write(AdslParameter.MsgFlags, 0x06u);
				Assert.Equal(1u, controller.Read(AdslParameter.RsPolynomialError));
				Assert.Equal(1u, controller.Read(AdslParameter.CrcPolynomialError));

				LVAcqDataBuffer constellation = new LVAcqDataBuffer(typeof(TxConstellationData), 1);
				LVAcqDataBuffer data = new LVAcqDataBuffer(typeof(AdslData), 1);
				controller.AddBuffer(constellation);
				controller.AddBuffer(data);
				controller.OpenAcqPort(8096);

				// 16-QAM points of a loaded tone, on the grid of -1, -1/3, 1/3 and 1.
				ConstellationData points = (ConstellationData)Receive(constellation);
				Assert.Contains(points.ToneNumber, new int[] { 8, 9 });
				Assert.Equal(4, points.NumberOfBits);
				foreach (System.Drawing.PointF point in points.Points)
				{
					Assert.Equal(0f, Math.Abs(Math.Abs(point.X * 3) - 2) - 1, 4);
					Assert.Equal(0f, Math.Abs(Math.Abs(point.Y * 3) - 2) - 1, 4);
				}
				// 8 bits a frame at 4000 frames a second; the net rate less the CRC byte of each
				// superframe of 68 data frames.
				AdslData rates = (AdslData)Receive(data);
				Assert.Equal(32000, rates.AggregateDataRate);
				Assert.Equal(32000, rates.TotalDataRate);
				Assert.Equal(32000 - 32000 / 68, rates.NetDataRate);

				controller.Disconnect();
			}
			finally
			{
				Directory.Delete(folder, true);
				device.Stop();
			}
		}
	}
}
