namespace MyApp.Common.Enums;

public enum FormAction { Alta, Modificar, Clonar }

/// <summary>A new document starts Pendent; a Finalitzat one can no longer be edited.</summary>
public enum EstatsDocumentEnum { Pendent, Finalitzat }

public enum TipusSerialEnum { Cap, Serie, Lot }

public enum TipusDocumentEnum { TraspasMagatzem = 1 }
