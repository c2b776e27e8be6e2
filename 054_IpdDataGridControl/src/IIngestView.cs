/*
 * A view raises ValueNeeded to ask for blocks, which come back through PushDatas.
 */
using System.Collections.Generic;
using IpdDataObject;
using RenlaNix;

namespace IpdDataGridControl
{
    public interface IIngestView
    {
        event IpdDataIngestViewEventHandler ValueNeeded;

        void PushDatas(List<Block> _Datas);
    }
}
