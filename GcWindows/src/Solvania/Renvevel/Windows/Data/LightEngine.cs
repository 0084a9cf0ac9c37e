/*
 * Keeps date, time and an enabled flag as bindable state. Setting Date or Time first passes the
 * value to UpdateDatabase, then stores it, refreshes the display through Module1.gcedUpdateDisplay
 * and raises PropertyChanged with the property name. Subscribers live in the single
 * mPropertyChanged delegate, which raise_PropertyChanged invokes only when it is non-null.
 * DateTicks derives day-of-year tick positions from the year held in the static YEAR.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Geometry;

namespace Solvania.Renvevel.Windows.Data
{
  public partial class LightEngine : INotifyPropertyChanged, IDisposable
  {
    /// <summary>
    /// The static constructor sets this once, to the year of DateTime.Today when the type is first
    /// used. DateTicks therefore keeps that year's month lengths for the rest of the process, even
    /// after a new year begins.
    /// </summary>
    private static int YEAR = 0;
    private PropertyChangedEventHandler mPropertyChanged;
    private SystemVariable mLightingUnitsSysVar;
    private SystemVariable mSysTilemode;
    private double mDate;
    private double mTime;
    private bool mIsDateTimeEnabled;
    private double mMinDate;
    private double mMaxDate;
    private double mMinTime;
    private double mMaxTime;
    private bool mIsSceneUILoaded;

    void DisposeManaged()
    {
    }

    public bool IsDateTimeEnabled { [return: MarshalAs(UnmanagedType.U1)]
  get
    { return mIsDateTimeEnabled;
    }

      [param: MarshalAs(UnmanagedType.U1)]
      private set
      {
        UpdateIsDateTimeEnabled(value);
      }
    }

    public double Time
    {
      get
      { return mTime;
      }
      set
      {
        // UpdateDatabase receives the new time as its fifth argument, with the other four at zero.
        // It runs before the field is set and PropertyChanged is raised; the Date setter does the
        // same with the value in the fourth position.
        UpdateDatabase(0, 0, 0, 0, value);
        UpdateTimeValue(value);
      }
    }

    public double Date
    {
      get
      { return mDate;
      }
      set
      {
        UpdateDatabase(0, 0, 0, value, 0);
        UpdateDateValue(value);
      }
    }

    public DoubleCollection DateTicks
    { get
      {
        // Each tick is 1 plus the days in all months so far, which is the day of the year on which
        // the next month starts. In a non-leap year January gives 1 + 31 = 32, February gives 32 +
        // 28 = 60, and the last tick is 366. In a leap year February gives 61 and the last tick is
        // 367. A new collection is built on every read.
        DoubleCollection ticks = new DoubleCollection ();
        double number = 1;
        for (int i=1; i<=12; i++)
        {
          number += DateTime.DaysInMonth(YEAR, i);
          ticks.Add(number);
        }
        // GC.KeepAlive(this), here and in the other members, keeps this instance reachable up to
        // that point in the method.
        GC.KeepAlive(this);
        return ticks;
      }
    }

    public double MaxTime
    {
      get
      { return mMaxTime;
      }
    }


    public double MinTime
    {
      get
      { return mMinTime;
      }
    }


    public double MaxDate
    {
      get
      { return mMaxDate;
      }
    }


    public double MinDate
    {
      get
      { return mMinDate;
      }
    }

    /// <summary>
    /// True when the lighting units system variable has a null Value; any non-null value makes this
    /// false.
    /// </summary>
    public bool IsUsingGenericLightingUnits
    { [return: MarshalAs(UnmanagedType.U1)]
  get
      { bool value = (mLightingUnitsSysVar.Value == null);
        GC.KeepAlive(this);
        return value;
      }
    }


    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        // Delegate.Combine and Delegate.Remove keep all subscribers in one multicast delegate.
        // Removing a handler that was never added leaves it unchanged, and removing the last one
        // sets the field back to null.
        mPropertyChanged = (PropertyChangedEventHandler) Delegate.Combine(mPropertyChanged, value);
        GC.KeepAlive(this);
      }
      remove
      {
        mPropertyChanged = (PropertyChangedEventHandler) Delegate.Remove(mPropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
       // The null check is needed because mPropertyChanged is null whenever nothing is subscribed.
       if ((mPropertyChanged != null))
         mPropertyChanged(sender, e);
      GC.KeepAlive(this);
    }

    private void UpdateDateValue (double value)
    {
      mDate = value;

      // The display is refreshed before PropertyChanged is raised, so handlers run after the
      // redraw request.
      Module1.gcedUpdateDisplay();

      raise_PropertyChanged(this, new PropertyChangedEventArgs("Date"));
    }

    private void UpdateTimeValue (double value)
    {
      mTime = value;

      Module1.gcedUpdateDisplay();

      raise_PropertyChanged(this, new PropertyChangedEventArgs("Time"));
    }

    private void UpdateIsDateTimeEnabled ([MarshalAs(UnmanagedType.U1)] bool value)
    {
      // Raises IsDateTimeEnabled only on an actual change, so setting the same value again is
      // silent; Date and Time, by contrast, notify on every set.
      if (mIsDateTimeEnabled != value)
      {
        mIsDateTimeEnabled = value;

        raise_PropertyChanged(this, new PropertyChangedEventArgs("IsDateTimeEnabled"));
      }
    }

    private void OnPropertyChanged (string name)
    {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
    }

    protected virtual void Dispose ([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing) {
        this.DisposeManaged();
      }
    }

    /// <summary>
    /// Dispose(true) only calls the empty DisposeManaged, so disposal releases nothing;
    /// GC.SuppressFinalize still runs after it.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    static LightEngine() {
      YEAR = (DateTime.Today.Year);
    }
  }
}
