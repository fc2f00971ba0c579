using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CameraFieldOfView
{
    /// <summary>
    /// Runs work on a list in batches at once, one batch per processor. The work must not touch
    /// the model, which only its own thread may use.
    /// </summary>
    public class ParallelBatchRunner
    {
        public static ParallelBatchRunner Instance { get; } = new ParallelBatchRunner();

        /// <summary>
        /// Returns when every batch is done.
        /// </summary>
        public void RunInBatches<T>(List<T> items, Action<List<T>> process)
        {
            int size = Math.Max(1, (int)Math.Ceiling(items.Count / (double)Environment.ProcessorCount));
            var batches = items.Select((item, index) => (item, index)).GroupBy(x => x.index / size, x => x.item).Select(g => g.ToList());
            Parallel.ForEach(batches, process);
        }
    }
}
