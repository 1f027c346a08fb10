/*
 * Background job that has an EvaluationContainerOnline create and run its evaluations, logging
 * under BatchLog.FILE_RECEIVED. Container must be assigned before Work or GetWorkProgressCount is
 * called, because its getter throws while it is unset.
 */
using System;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
  public class AsyncEvaluationReader : AsyncWorker
  {
    private EvaluationContainerOnline _Container;

    public AsyncEvaluationReader(bool asynchronousWork)
      : base(asynchronousWork, BatchLog.FILE_RECEIVED)
    {
    }

    public EvaluationContainerOnline Container
    {
      get
      {
        if (_Container == null)
        {
          throw new Exception("ReaderBackgroundWorker: Container was not initialized");
        }
        return _Container;
      }
      set
      {
        _Container = value;
      }
    }

    public override int GetWorkProgressCount()
    {
      return Container.GetGetEvaluationsProgressCount(true);
    }

    protected override void work(BackgroundWorker worker)
    {
      Container.CreateAndRunEvaluations(worker, true, true);
    }
  }
}
