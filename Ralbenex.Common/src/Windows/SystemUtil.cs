/*
 * Wraps two Windows performance counters, total processor time and available memory in megabytes,
 * created in the constructor and read by the four getters. Close releases both and nulls the
 * fields, and the finalizer calls it too. The getters must be called before Close, since after it
 * the fields are null.
 */
using System;
using System.Diagnostics;
using System.ServiceProcess;
using Microsoft.Win32;

namespace Ralbenex.Common.Windows
{
    public class SystemUtil
    {
        private PerformanceCounter cpuCounter;
        private PerformanceCounter ramCounter;

        public SystemUtil()
        {
            cpuCounter = new PerformanceCounter();
            ramCounter = new PerformanceCounter();

            cpuCounter.CategoryName = "Processor";
            cpuCounter.CounterName = "% Processor Time";
            cpuCounter.InstanceName = "_Total";

           // The Memory category has a single instance, so category and counter name are enough.
           ramCounter = new PerformanceCounter("Memory", "Available MBytes");
        }

       
        /// <summary>
        /// Releases used resource
        /// </summary>
        public void Close()
        { 
            // The null checks let Close run twice, e.g. once explicitly and again from the
            // finalizer.
            if (cpuCounter != null)
            {
                cpuCounter.Close();
                cpuCounter = null;
            }

            if (ramCounter != null)
            {
                ramCounter.Close();
                ramCounter = null;
            }

        }

        /// <summary>
        /// Releases used resource
        /// </summary>
        ~SystemUtil()
        {
            Close();
        }

        public float GetCurrentCpuUsage()
        {          
            // Processor time is computed from two samples, so the first call on a new counter
            // returns 0.
            return cpuCounter.NextValue();
        }

        public string GetFormattedCurrentCpuUsage()
        {
            return cpuCounter.NextValue() + "%";
        }

       
        public float GetAvailableRAM()
        {
            return ramCounter.NextValue();
        }

        public string GetFormattedAvailableRAM()
        {
            return ramCounter.NextValue() + "Mo";
        }
    }
}
