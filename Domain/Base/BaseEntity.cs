/*
 * Base type that gives every domain entity a Guid identifier.
 */
using System;

namespace Domain.Base
{
   public abstract class BaseEntity
   {
      public Guid Id { get; set; }
   }
}
