(function () {
    var table = document.getElementById('GbjlMessageRecordTable');
    var list = abp.table(table, {
        url: '/api/app/gbjl-message-record/all-list',
        filterForm: '#GbjlMessageRecordFilterForm',
        columns: [
            'memberName',
            'sendTime',
            'content'
        ]
    });
})();
