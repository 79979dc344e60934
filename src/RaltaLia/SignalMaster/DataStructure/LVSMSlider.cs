/*
 * Wraps one natively allocated smSlider record holding a scale, a step count and a minimum and
 * maximum as doubles, each read and written through paired get/set methods. The record is
 * allocated in the constructor and freed by Dispose, after which the public pointer is null and
 * every accessor would dereference it.
 */
using System;
using System.Runtime.InteropServices;

namespace RaltaLia.SignalMaster.DataStructure
{
	public class LVSMSlider : IDisposable
	{
		/* struct smSlider */
		public unsafe smSlider* mSMSlider;

		public unsafe LVSMSlider()
		{
			this.mSMSlider = (smSlider*)Module1.@new(24);
			System.GC.KeepAlive(this);
		}

		public unsafe ushort GetScale()
		{
			return (ushort)(this.mSMSlider->m_uiScale);
		}

		public unsafe void SetScale(ushort iScale)
		{
			this.mSMSlider->m_uiScale = iScale;
		}

		public unsafe ushort GetSteps()
		{
			return (ushort)(this.mSMSlider->m_uiSteps);
		}

		public unsafe void SetSteps(ushort iSteps)
		{
			this.mSMSlider->m_uiSteps = iSteps;
		}

		public unsafe double GetMinimum()
		{
			return (double)(this.mSMSlider->m_dMinimum);
		}

		public unsafe void SetMinimum(double iMinimum)
		{
			this.mSMSlider->m_dMinimum = iMinimum;
		}

		public unsafe double GetMaximum()
		{
			return (double)(this.mSMSlider->m_dMaximum);
		}

		public unsafe void SetMaximum(double iMaximum)
		{
			this.mSMSlider->m_dMaximum = iMaximum;
		}

		#region IDisposable Support
		/// <summary>
		/// Frees the record only on the true path, then clears the field so the stale address is
		/// not kept.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
            if (A_0)
			{
				Module1.delete((void*)this.mSMSlider);
				this.mSMSlider = null;
				System.GC.KeepAlive(this);
			}
        }

		public void Dispose()
		{
            Dispose(true);
            System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
		#endregion
	}
}
