using System;
using System.Runtime.Serialization;
using Solletra.IncuCyte.Models;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Creation
{
// *************************************************************************
//♠ CreateArchiveJobCatastrophicFailureException
public class CreateArchiveJobCatastrophicFailureException : ArchiveJobException
{
  //-----------------------------------------------------------------------
  //♠ CreateArchiveJobCatastrophicFailureException
  public CreateArchiveJobCatastrophicFailureException()
  {
  }
  //-----------------------------------------------------------------------
  //♠ CreateArchiveJobCatastrophicFailureException
  public CreateArchiveJobCatastrophicFailureException(
    string messageFormat, params object[] args
  )
    : base(messageFormat, args)
  {
  }
  //-----------------------------------------------------------------------
  //♠ CreateArchiveJobCatastrophicFailureException
  public CreateArchiveJobCatastrophicFailureException(Exception innerException)
    : base(innerException)
  {
  }
  //-----------------------------------------------------------------------
  //♠ CreateArchiveJobCatastrophicFailureException
  public CreateArchiveJobCatastrophicFailureException(
    Exception innerException, 
    string messageFormat, params object[] args
  )
    : base(innerException, messageFormat, args)
  {
  }
  //-----------------------------------------------------------------------
  //♠ CreateArchiveJobCatastrophicFailureException
  protected CreateArchiveJobCatastrophicFailureException(
    SerializationInfo info, StreamingContext context
  )
    : base(info, context)
  {
  }

}
}
