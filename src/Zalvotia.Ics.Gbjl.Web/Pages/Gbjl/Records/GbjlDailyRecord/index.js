(function () {
    var table = document.getElementById('GbjlDailyRecordTable');
    var createModal = new abp.ModalManager('/Gbjl/Records/GbjlDailyRecord/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Records/GbjlDailyRecord/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-daily-record/all-list',
        filterForm: '#GbjlDailyRecordFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'memberName',
            'startTime',
            'endTime',
            'isFinished',
            'totalSeconds'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlDailyRecordButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
